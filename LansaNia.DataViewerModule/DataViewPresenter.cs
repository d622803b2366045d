/*
 * Drives the data view: when the view is ready it loads every person from the data access layer
 * and gives the view each one as a "first last" string. When the selection changes, it finds that
 * person again by matching the formatted name and shows the person's first and second addresses. A
 * flag records edits to the primary address. Because the presenter is registered as the condition
 * for the FormClosing action, the flag can stop a close unless the user confirms.
 */
using System;
using System.Linq;
using LansaNia.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using LansaNia.DataViewerModule.Constants;
using LansaNia.DataAccessLayerModule.Interface.Services;
using LansaNia.DataAccessLayerModule.Interface.DTO;
using Microsoft.Practices.CompositeUI.EventBroker;
using LansaNia.Infrastructure.Interface.Services;
using System.Windows.Forms;

namespace LansaNia.DataViewerModule
{
    public class DataViewPresenter : Presenter<IDataView>, IActionCondition
    {
        private IDataAccessLayer _dataAccessLayer;

        [ServiceDependency]
        public IDataAccessLayer DAL
        {
            get { return _dataAccessLayer; }
            set { _dataAccessLayer = value; }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
            // The always-true filter asks for all persons, so a person named Ann Lee is listed as
            // "Ann Lee".
            View.Persons = DAL.GetPersons(p => true).Select(p => FormatPerson(p)).ToList();

            IActionCatalogService catalog = WorkItem.Services.Get<IActionCatalogService>();
            // After this registration the catalog consults CanExecute before FormClosing runs.
            catalog.RegisterSpecificCondition(SmartClientApplicationActionNames.FormClosing, this);
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        private string FormatPerson(IPerson person)
        {
            if (person == null)
                return string.Empty;
            return string.Format("{0} {1}", person.FirstName, person.LastName);
        }

        private string FormatAddress(IAddress address)
        {
            if (address == null)
                return string.Empty;
            return string.Format("{0},{1},{2}", address.Street, address.Number, address.ZipCode);
        }

        public void OnSelectedPersonChanged()
        {
            // Each person is formatted again and compared with the selected text, so two people
            // with the same first and last name both match and only the first is used; with no
            // match the address fields keep their old values.
            IPerson selectedPerson = DAL.GetPersons(p => FormatPerson(p) == View.SelectedPerson).FirstOrDefault();
            if (selectedPerson != null)
            {
                // A missing address shows as an empty string.
                View.PrimaryAddress = FormatAddress(selectedPerson.Addresses.FirstOrDefault());
                // Skip(1) takes the second address; with zero or one address the result is null,
                // which shows as an empty string.
                View.SecondaryAddress = FormatAddress(selectedPerson.Addresses.Skip(1).FirstOrDefault());
                // Cleared so that addresses loaded for a new selection do not count as unsaved
                // edits.
                primaryAddressChanged = false;
            }
        }

        /// <summary>
        /// Set by OnPrimaryAddressChanged, cleared on each successful selection, and read only when
        /// the form is closing.
        /// </summary>
        bool primaryAddressChanged = false;
        public void OnPrimaryAddressChanged()
        {
            primaryAddressChanged = true;
        }

        public bool CanExecute(string action, WorkItem context, object caller, object target)
        {
            switch(action)
            {
                case SmartClientApplicationActionNames.FormClosing:
                    // The prompt appears only after a primary address edit; any answer other than
                    // Yes returns false and vetoes the close.
                    if((primaryAddressChanged == true)
                        && (MessageBox.Show("Quitter sans sauver?", "Modifications", MessageBoxButtons.YesNo) != DialogResult.Yes))
                    {
                        return false;
                    }

                    return true;
            }
            // Actions other than FormClosing are never blocked.
            return true;
        }

        /// <summary>
        /// ThreadOption.UserInterface makes the handler run on the UI thread, which the message box
        /// needs.
        /// </summary>
        [EventSubscription(EventTopicNames.InitialDataLoad, ThreadOption.UserInterface)]
        public void OnInitialDataLoad(object sender, EventArgs eventArgs)
        {
            MessageBox.Show("Chargement initial");
        }
    }
}
