/*
 * Holds the one shared state object that both panes bind to and that the services read and change.
 * Each settable property raises PropertyChanged under its own name, so a binding refreshes when
 * the whole value is replaced. The three site lists are fetched through one helper that keeps each
 * list until a refresh is asked for.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using BelvoRa;
using BelvoRa.RNT.SOAP;

namespace AccountCreator.Models
{
    /// <summary>
    /// The data that the tool's screens and services share: the site connection, the password
    /// settings, the single account being edited, the imported records and the site's lists.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Created once, when the class is first used, so every caller reaches the same object.
        /// </summary>
        public static ViewModel Instance { get; } = new ViewModel();

        public PluginContext Context { get; set; }

        AcctSettings _Settings;
        public AcctSettings Settings { get { return _Settings; } set { _Settings = value; NotifyPropertyChanged(); } }

        AcctImportRecord _AccountRecord = new AcctImportRecord();
        public AcctImportRecord AccountRecord { get { return _AccountRecord; } set { _AccountRecord = value; NotifyPropertyChanged(); } }

        /// <summary>
        /// Get-only, so bindings keep one collection and rows are added or removed in place.
        /// </summary>
        public ObservableCollection<AcctImportRecord> AccountRecords { get; } = new ObservableCollection<AcctImportRecord>();

        List<NamedID> _Profiles;
        public List<NamedID> Profiles { get { return _Profiles; } set { _Profiles = value; NotifyPropertyChanged(); } }

        List<NamedID> _Groups;
        public List<NamedID> Groups { get { return _Groups; } set { _Groups = value; NotifyPropertyChanged(); } }

        List<NamedID> _Countries;
        public List<NamedID> Countries { get { return _Countries; } set { _Countries = value; NotifyPropertyChanged(); } }

        public async Task LoadProfiles(bool refresh)
        {
            Profiles = await Load(Profiles, "Account.Profile", refresh);
        }

        public async Task LoadGroups(bool refresh)
        {
            Groups = await Load(Groups, "Account.StaffGroup", refresh);
        }

        public async Task LoadCountries(bool refresh)
        {
            Countries = await Load(Countries, "Account.Country", refresh);
        }

        /// <summary>
        /// A list is asked of the site once, and again on refresh.
        /// </summary>
        async Task<List<NamedID>> Load(List<NamedID> loaded, String fieldName, bool refresh)
        {
            // A list already loaded is returned as it is. For example, a site with no profiles
            // yields an empty list; that list is not null, so it is not asked for again until
            // refresh is true.
            if (loaded != null && !refresh)
                return loaded;
            // Context and its SOAP connection must be set before the first load.
            return (await Context.SOAP.GetValuesForNamedIDAsync(fieldName)).ToList();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
