/*
 * Numbers the application modules from Candidate as 1 up to CRM as 7; no member has the value 0.
 */
namespace Belrelix.Entities
{
    public enum UserModule
    {
        Candidate = 1,  
        Job,
        Interview,
        Settings,
        Reports,
        Lead,
        CRM
    };
}
