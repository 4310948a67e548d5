/*
 * Holds one activity feed entry as plain data, with optional ids, names and flags set by whoever
 * builds it. A new entry starts with ActivityType set to Loader, and Activity is never stored but
 * computed from ActivityType.
 */
using System;
using static Belrelix.Entities.ActivityFeedEnum;

using Newtonsoft.Json;
namespace Belrelix.Models.Candidate
{
public class ActivityFeed
{
public ActivityFeed()
{
ActivityType = ActivityType.Loader;
}
public int? Id {get;set;}
public int? EntityId {get;set;}

public BelrelixEntityType EntityType {get;set;}
public dynamic Target {get;set;}
public DateTime? TimeStamp {get;set;}
/// <summary>
/// Enum.GetName returns null when ActivityType holds a number that has no named member, for example
/// after casting an arbitrary int.
/// </summary>
public string Activity {get { return System.Enum.GetName(typeof(Belrelix.Entities.ActivityFeedEnum.ActivityType), ActivityType); } }
public ActivityType ActivityType {get;set;}
public string Verb {get;set;}
public string User {get;set;}
public int? UserId {get;set;}
public string ContactName {get;set;}
public DateTime? CreatedDate {get;set;}
public bool? ShowMore {get;set;}
public bool? ContentLoaded {get;set;}
public string CandidateName {get;set;}
public int? JobId {get;set;}
public string JobName {get;set;}
public string OrganizationName {get;set;}
public int? CampaignId {get;set;}
public string EmailBody {get;set;}
public int? CandidateShareId {get;set;}
public bool BtnClicked{get;set;}
}
}
