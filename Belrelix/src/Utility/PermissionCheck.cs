/*
 * Reads the shared FeaturePermission state: a module-by-action lookup in Permissions, and whether
 * the current user manages or owns a job; any exception yields false.
 */
using Belrelix.Entities;
using Belrelix.Models.Permissions;
using System.Linq;

namespace Belrelix.Utility
{
	public static class PermissionCheck
	{
		public static bool CheckPermission(UserModule userModule, UserAction action)
		{
			try
			{
				return FeaturePermission.Permissions[(int)userModule][(int)action];
			}
			catch
			{
				return false;
			}
		}

		public static bool CheckManager(int jobId)
		{
			try
			{
				// No matching job gives false; duplicate ids make SingleOrDefault throw, which
				// also ends as false.
				return FeaturePermission.UserEntities.userJobs.Where(p => p.Id == jobId).Select(m => m.Manager).SingleOrDefault();
			}
			catch
			{
				return false;
			}
		}

		public static bool CheckOwner(int jobId)
		{
			try
			{
				return FeaturePermission.UserEntities.userJobs.Where(p => p.Id == jobId).Select(m => m.Owner).SingleOrDefault();
			}
			catch
			{
				return false;
			}
		}
	}
}
