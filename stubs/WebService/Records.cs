/*
 * Stand-in for the filtering service's web API: the records it keeps in memory (accounts and their
 * PIN) and the reply types, whose JSON field names are those the client's API class reads.
 */
using System;

namespace WebService
{
    public class Account
    {
        public int Id;
        public string Name = "", Email = "", Password = "", ProfileId = "";
        public string Token = Guid.NewGuid().ToString("N");
        public DateTime Created = DateTime.Now;
        /// <summary>
        /// Set only by tests: the account counts as paid while this lies in the future.
        /// </summary>
        public DateTime? PaidUntil;
        public Pin_Protection Pin;
    }

    public class Sync
    {
        public bool is_subscription { get; set; }
        public Subscription_Detail subscription_detail { get; set; }
        public bool is_three_day_trial { get; set; }
        public Trial_Plan_Detail three_day_trial_plan_detail { get; set; }
        public Pin_Protection pin_protection { get; set; }
        public int subscription_autonew_days { get; set; }
    }

    public class UserData : Sync
    {
        public int id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string token { get; set; }
        public bool isAdminPlan { get; set; }
    }

    public class Subscription_Detail
    {
        public DateTime expired_date { get; set; }
    }

    public class Trial_Plan_Detail
    {
        public DateTime start_date { get; set; }
        public DateTime end_date { get; set; }
    }

    public class Pin_Protection
    {
        public int user_id { get; set; }
        public string pin { get; set; }
        public string time { get; set; }
        public bool is_block { get; set; }
    }

    public class Retrieve_Pin
    {
        public int user_id { get; set; }
        public string email { get; set; }
    }

    public class BlockedWebsite
    {
        public int? id { get; set; }
        public int? user_id { get; set; }
        public string domain { get; set; }
    }

    public class Pagination
    {
        public int? total { get; set; }
        public int? from { get; set; }
        public int? to { get; set; }
        public System.Collections.Generic.List<BlockedWebsite> data { get; set; }
    }
}
