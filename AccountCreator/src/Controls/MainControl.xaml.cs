using System;
using System.Windows.Controls;
using AccountCreator.Models;
using AccountCreator.Service;
using BelvoRa;

namespace AccountCreator.Controls
{
    /// <summary>
    /// The tool's workspace: the single-account form and the imported records.
    /// </summary>
    public partial class MainControl : UserControl
    {
        public MainControl(PluginContext context)
        {
            ViewModel.Instance.Context = context;
            this.InitializeComponent();
            this.DataContext = ViewModel.Instance;
            context.SOAP.ConnectionStatusChanged += SOAP_ConnectionStatusChanged;
        }

        /// <summary>
        /// The site's lists are loaded each time the site connects.
        /// </summary>
        private async void SOAP_ConnectionStatusChanged(RNTSoap sender, bool connected)
        {
            if (!connected)
                return;
            try
            {
                await ViewModel.Instance.LoadProfiles(true);
                await ViewModel.Instance.LoadGroups(true);
                await ViewModel.Instance.LoadCountries(true);
            }
            catch (Exception ex)
            {
                ViewModel.Instance.Context.LogException(ex, "Failed to load the site's lists");
            }
        }
    }
}
