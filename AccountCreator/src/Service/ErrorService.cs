/*
 * Writes an exception to the plugin log under the "Account Creator" category. When a record is
 * passed, it also marks that record as failed and puts the summary and message into its Status.
 */
using AccountCreator.Models;
using BelvoRa;
using static BelvoRa.Tools.Logging;
using System;
using System.Text.RegularExpressions;

namespace AccountCreator.Service
{
    static class ErrorService
    {


        private static string GetMultiLineError(string errorMsg)
        {
            string pattern = @"\d+\|";
            return Regex.Replace(errorMsg, pattern, "\r\n");
        }

        /// <summary>
        /// For an AggregateException, each inner message is logged as its own entry, but Status
        /// keeps the outer message unchanged. Otherwise one entry is logged, and Status gets the
        /// message with every run of digits followed by "|" replaced by a line break, so "12|Bad
        /// login" becomes a line break followed by "Bad login".
        /// </summary>
        internal static void LogException(this PluginContext Context,  Exception ee, string summary, AcctImportRecord AccountRecord = null)
        {
            var error = ee.Message;
            if (AccountRecord != null)
                AccountRecord.ErrorOccured = true;
            if (ee is AggregateException)
            {
                foreach (var inner in (ee as AggregateException).InnerExceptions)
                {
                    Context.Log(new LogEntry { Category = "Account Creator", Description = inner.Message, Summary = summary });

                }
            }
            else
            {
                error = GetMultiLineError(ee.Message);
                Context.Log(new LogEntry { Category = "Account Creator", Description = ee.Message, Summary = summary });

            }
            if (AccountRecord != null)
                AccountRecord.Status = string.Format("{0}: {1}", summary, error);

        }


    }
}
