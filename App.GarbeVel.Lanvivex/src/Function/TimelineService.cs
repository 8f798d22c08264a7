/*
 * Builds the timeline entries for a bill. GetStandards assembles the three fixed steps, each read
 * from the bill's own fields. GetOtherBillStatus builds one extra step from a dictionary of state
 * times.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using System;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Pcl;
using Winton.Core;

namespace App.GarbeVel.Lanvivex.Function
{
    public class TimelineService
    {
        public static List<TimelineEvent> GetStandards(IBillOnePageModel item)
        {
            // A null bill yields an empty timeline rather than three entries.
            if (item == null)
            {
                return new List<TimelineEvent>();
            }

            return new List<TimelineEvent>()
            {
                GetNewOne(item),
                GetConfirmed(item),
                GetSendToErp(item)
            };
        }

        public static TimelineEvent GetNewOne(IBillOnePageModel item)
        {
            return new TimelineEvent
            {
                Text = LanvivexTranslate.BillStatus.新單據,
                IsDone = true,
                Timestamp = item.K1mf997
            };
        }

        public static TimelineEvent GetConfirmed(IBillOnePageModel item)
        {
            // The cast means the bill must also implement IBillStatus, or it throws
            // InvalidCastException.
            return new TimelineEvent
            {
                Text = LanvivexTranslate.BillStatus.提交,
                IsDone = ((IBillStatus)item).K1mf006.IsTrue(),
                Timestamp = item.K1mf600
            };
        }

        public static TimelineEvent GetSendToErp(IBillOnePageModel item)
        {
            // The step is done as soon as K1mf007 holds a time, and that same time is shown.
            return new TimelineEvent
            {
                Text = LanvivexTranslate.BillStatus.收單,
                IsDone = ((IBillStatus)item).K1mf007.HasValue,
                Timestamp = ((IBillStatus)item).K1mf007
            };
        }

        public static TimelineEvent GetOtherBillStatus(
            string text,
            Dictionary<string, DateTime?> otherBillState,
            int billStatus)
        {
            // Keys are "s" plus the status number, so billStatus 3 looks up "s3". A missing key
            // gives an undone step with no time, while a present key gives its stored time, which
            // may itself be null.
            var isDone = otherBillState.ContainsKey("s" + billStatus);

            return new TimelineEvent
            {
                Text = text,
                IsDone = isDone,
                Timestamp = !isDone ? (DateTime?)null : otherBillState["s" + billStatus]
            };
        }

    }
}
