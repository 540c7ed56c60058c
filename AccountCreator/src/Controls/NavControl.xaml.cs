/*
 * Runs the many-accounts jobs from the navigation pane. Each button handler asks for a file where
 * one is needed, hands the work to MultipleAccountsService and shows any failure in a message box
 * rather than letting it leave the handler. The handlers share only ViewModel.Instance, whose
 * Context must already be set, as MainControl's constructor does, before GenerateTemplate_Click
 * reads the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountCreator.Models;
using AccountCreator.Service;
using Microsoft.Win32;

namespace AccountCreator.Controls
{
    /// <summary>
    /// The tool's navigation: the many-accounts jobs and the password options.
    /// </summary>
    public partial class NavControl : UserControl
    {
        public NavControl()
        {
            this.InitializeComponent();
            // Binds to the same shared ViewModel as the workspace, so both panes see one set of
            // records and settings.
            this.DataContext = ViewModel.Instance;
        }

        /// <summary>
        /// With the site connected, its account custom fields become extra columns.
        /// </summary>
        private async void GenerateTemplate_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "CSV Files|*.csv", FileName = "AccountTemplate.csv" };
            if (dialog.ShowDialog() != true)
                return;
            try
            {
                // Stays null when the site is offline, so the service is then handed null and gets
                // no custom-field columns.
                List<string> cfHeaders = null;
                if (ViewModel.Instance.Context.SOAP.Connected)
                    cfHeaders = (await CustomFieldService.GetAccountMeta()).Select(o => o.ToString()).ToList();
                MultipleAccountsService.GenerateTemplate(dialog.FileName, cfHeaders);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to generate template: {ex.Message}");
            }
        }

        private async void OpenDataFile_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "CSV Files|*.csv" };
            if (dialog.ShowDialog() != true)
                return;
            try
            {
                // The returned list holds one text line for each row that could not be read; an
                // empty list shows no message.
                List<string> failures = await MultipleAccountsService.OpenTemplateData(dialog.FileName);
                if (failures.Count > 0)
                    MessageBox.Show("These rows could not be read:\r\n" + string.Join("\r\n", failures));
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to open data file: {ex.Message}");
            }
        }

        private void GeneratePasswords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MultipleAccountsService.GeneratePasswords();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to generate passwords: {ex.Message}");
            }
        }

        private async void Import_Click(object sender, RoutedEventArgs e)
        {
            Button importButton = sender as Button;
            // Disabled while the import runs, so a second click cannot start another import over
            // the same records; the finally block turns it back on even when the import throws.
            importButton.IsEnabled = false;
            try
            {
                // The Progress is created on the UI thread, so each reported percent is posted
                // back there and can set the progress bar directly.
                bool allCreated = await MultipleAccountsService.ImportRecords(new Progress<int>(percent => ImportProgress.Value = percent));
                MessageBox.Show(allCreated ? "Accounts Created" : "Some accounts failed: see their Status");
            }
            finally
            {
                importButton.IsEnabled = true;
            }
        }
    }
}
