/*
 * WPF user control code-behind for entering and saving one account record, bound to itself and to
 * the shared ViewModel singleton that the handlers also use directly. Button handlers forward to
 * SingleAccountService or to the ViewModel's loaders and report failures in a message box. The
 * async handlers disable the clicked button while awaiting and re-enable it in finally, so it
 * comes back even after an error. A nullable UsernameIsValid flag holds the uniqueness-check
 * result, and any login edit resets it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AccountCreator.Models;
using AccountCreator.Service;

namespace AccountCreator.Controls
{

    public partial class SingleAccount : UserControl
    {
        /// <summary>
        /// Points at the same ViewModel.Instance the handlers read and replace, so bindings and
        /// handlers work on one shared record.
        /// </summary>
        public ViewModel CommonData { get; set; } = ViewModel.Instance;

        public ImageSource OK { get; set; } = Properties.Resources.OK.AsImageSource();
        public ImageSource Error { get; set; } = Properties.Resources.Error.AsImageSource();
        public SingleAccount()
        {
            this.InitializeComponent();
            // With the control as its own DataContext, bindings resolve against CommonData, OK,
            // Error and UsernameIsValid on this instance.
            this.DataContext = this;
        }

        /// <summary>
        /// Three states: null means not checked or stale, otherwise true or false from the last
        /// finished check of the current login.
        /// </summary>
        public bool? UsernameIsValid
        {
            get { return (bool?)GetValue(UsernameIsValidProperty); }
            set { SetValue(UsernameIsValidProperty, value); }
        }

        // Using a DependencyProperty as the backing store for UsernameIsValid.  This enables animation, styling, binding, etc...
        public static DependencyProperty UsernameIsValidProperty =
            DependencyProperty.Register("UsernameIsValid",
                typeof(bool?),
                typeof(SingleAccount));
        private void GeneratePassword(object sender, RoutedEventArgs e)
        {
            try
            {
                SingleAccountService.GeneratePassword();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to generate password: {ex.Message}");
            }
        }
        private async void RefreshProfileOptions(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as Button).IsEnabled = false;
                await ViewModel.Instance.LoadProfiles(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to refresh profiles");
            }
            finally
            {
                (sender as Button).IsEnabled = true;
            }
        }

        private async void RefresGroupOptions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as Button).IsEnabled = false;
                await ViewModel.Instance.LoadGroups(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to refresh groups");
            }
            finally
            {
                (sender as Button).IsEnabled = true;
            }
        }

        private async void RefreshCountryOptions(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as Button).IsEnabled = false;
                await ViewModel.Instance.LoadCountries(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to refresh countries");
            }
            finally
            {
                (sender as Button).IsEnabled = true;
            }
        }

        private async void VerifyUniqueUser_Click(object sender, RoutedEventArgs e)
        {
            Button checkButton = sender as Button;
            checkButton.IsEnabled = false;
            UsernameIsValid = null;
            // The login is captured before the await so it can be compared afterwards. For
            // example, checking "bob" and then typing "bobby" while the check runs fires
            // Login_Changed, which sets null, and the result for "bob" is then dropped.
            string login = CommonData.AccountRecord.Login;
            try
            {
                var unique = await SingleAccountService.ValidateUsernameUniqueness();
                // A login edited during the check has already cleared the result; it stays cleared.
                if (login == CommonData.AccountRecord.Login)
                    UsernameIsValid = unique;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Failed to verify login uniqueness: {ex.Message}");
            }
            finally
            {
                checkButton.IsEnabled = true;
            }
        }
        /// <summary>
        /// Any text change invalidates an earlier result, which keeps the flag from vouching for a
        /// login that was never checked.
        /// </summary>
        private void Login_Changed(object sender, TextChangedEventArgs e)
        {
            this.UsernameIsValid = null;
        }
        private async void ImportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as Button).IsEnabled = false;
                // The success box appears only if SaveAccount completes without throwing.
                await SingleAccountService.SaveAccount();
                MessageBox.Show("Account Created");
            }
            catch (Exception ex)
            {
                // Pipe characters in the error message become line breaks, so "A|B" shows as two
                // lines.
                MessageBox.Show($"Failed to import record: {ex.Message.Replace("|","\r\n")}");
            }
            finally
            {
                (sender as Button).IsEnabled = true;
            }
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // A fresh record replaces the shared one on the singleton, so every reader of
            // ViewModel.Instance.AccountRecord, including CommonData, now sees the empty record.
            ViewModel.Instance.AccountRecord = new AcctImportRecord();
        }
    }
}
