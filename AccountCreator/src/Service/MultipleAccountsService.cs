/*
 * Drives the CSV batch path: write and open a template, read a data file into the shared
 * ViewModel.Instance.AccountRecords list, optionally generate passwords for those records, then
 * upload each one over SOAP. The password and upload methods act on whatever that list currently
 * holds. Each record's Status, ErrorOccured and CX_ID carry its outcome back to the view.
 */
using AccountCreator.Models;
using CsvHelper;
using BelvoRa.RNT.SOAP;
using static BelvoRa.Tools.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace AccountCreator.Service
{
    class MultipleAccountsService
    {
        internal static void GenerateTemplate(String outputFile, List<String> cfHeaders = null)
        {
            try
            {
                ViewModel.Instance.Context.Tracking.TrackAction("Generate Template", "Without Custom Fields");

                string template = Properties.Resources.AcctTemplate;
                if (cfHeaders?.Count > 0)
                {
                    // Custom headers are inserted before the first CRLF, so they extend the
                    // template's header row. A template with no CRLF makes IndexOf return -1, and
                    // Insert then throws.
                    int locationOfReturn = template.IndexOf("\r\n");
                    template = template.Insert(locationOfReturn, "," + string.Join(",", cfHeaders.ToArray()));
                }
                File.WriteAllText(outputFile, template);

                var process = new Process
                {
                    StartInfo = { FileName = outputFile }
                };
                process.Start();
            }
            catch(Exception ee)
            {
                // The failure is logged and then rethrown, so the caller still sees it.
                ViewModel.Instance.Context.Log(new LogEntry { Category = "Account Creator", Description = ee.Message, Summary = "Failed to open template file" });
                throw;
            }

        }

        internal static void GeneratePasswords()
        {
            ViewModel.Instance.Context.Tracking.TrackAction("Generate Password", "Multi");
            foreach (AcctImportRecord record in ViewModel.Instance.AccountRecords)
            {
                PasswordService.GeneratePassword(record);
            }

        }

        /// <summary>
        /// Saves records one at a time in list order. A failed record is marked through
        /// LogException and the loop moves on to the next one. The method returns false if any save
        /// failed.
        /// </summary>
        internal static async Task<bool> ImportRecords(IProgress<int> progress)
        {
            int count = 0;
            var totalCount = ViewModel.Instance.AccountRecords.Count;
            bool completelySuccessful = true;
            ViewModel.Instance.Context.Tracking.TrackAction("Account Create", "Multi", totalCount);
            foreach (var acct in ViewModel.Instance.AccountRecords)
            {
                try
                {
                    acct.CX_ID = await ViewModel.Instance.Context.SOAP.SaveAsync((Account)acct);
                    acct.Status = "Uploaded";
                    acct.ErrorOccured = false;

                }
                catch (Exception ee)
                {
                    completelySuccessful = false;
                    ViewModel.Instance.Context.LogException(ee, "Failed to upload account records", acct);
                }
                finally
                {
                    count++;
                    // Integer percentage: after 3 of 7 records, 300 / 7 gives 42. An empty list
                    // never enters the loop, so the division by zero cannot occur.
                    int percentDone = (count * 100 / totalCount);
                    progress.Report(percentDone);
                }
            }
            return completelySuccessful;
        }

        internal static async Task<List<string>> OpenTemplateData(string fileName)
        {
            ViewModel.Instance.Context.Tracking.TrackAction("Open Data File", "");

            List<string> failureMessages = new List<string>();
            using (var fs = new FileStream(fileName, FileMode.Open))
            {
                var sr = new StreamReader(fs);
                var csvReader = new CsvReader(sr);
                // Columns are read by position through AccountMap. The header row is consumed and
                // kept so custom columns can be found by name, and turning off header validation
                // stops extra or renamed columns from failing the read.
                csvReader.Configuration.RegisterClassMap<AccountMap>();
                csvReader.Configuration.HasHeaderRecord = true;
                csvReader.Configuration.HeaderValidated = null;

                // The existing list is cleared before reading, so earlier records are discarded
                // even if every row of the new file fails to parse.
                ViewModel.Instance.AccountRecords.Clear();
                while (csvReader.Read())
                {
                    try
                    {
                        var record = csvReader.GetRecord<AcctImportRecord>();
                        // Whenever any header contains '$', account metadata is fetched over SOAP
                        // again for each row.
                        if (csvReader.Context.HeaderRecord.Where(o => o.Contains('$')).Count() > 0)
                        {
                            var metaFields = await CustomFieldService.GetAccountMeta();
                            foreach (var header in csvReader.Context.HeaderRecord.Where(o => o.Contains('$')))
                            {
                                // The trimmed header is compared with each field's "ns$field"
                                // text, and the first match is used. An unknown header fails only
                                // that row.
                                var fieldMeta = metaFields.FirstOrDefault(o => o.ToString() == header.Trim());
                                if (fieldMeta == null)
                                {
                                    throw new Exception("Unable to find meta data for: " + header);
                                }
                                record.CustomFields.Add(fieldMeta, csvReader.GetField(header));
                            }

                        }
                        ViewModel.Instance.AccountRecords.Add(record);
                    }

                    catch (Exception ee)
                    {
                        // A bad row is reported with its row number and message, plus any values
                        // in the exception's Data, and reading continues with the next row.
                        string summary = csvReader.Context.Row + ": " + ee.Message;
                        if (ee.Data != null && ee.Data.Count > 0)
                        {
                            foreach (var newline in ee.Data.Values)
                                summary += newline;
                        }

                        failureMessages.Add(summary);
                        ViewModel.Instance.Context.Log(new LogEntry() { Category = "Account Creator", Description = summary, Summary = "Failed to parse import file" });
                    }
                }
            }
            return failureMessages;
        }

    }
}
