/*
 * A WinForms user control that lists persons beside two address boxes and a close button,
 * forwarding each user event to a presenter that pushes data back through write-only properties.
 * The presenter arrives through the CreateNew-marked setter, which also links it back to this
 * view; it must be set before any event fires or the control loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;

namespace LansaNia.DataViewerModule
{
    public class DataView : UserControl, IDataView
    {
        private readonly ListBox _personsListBox = new ListBox { Dock = DockStyle.Left, Width = 200 };
        private readonly TextBox _primaryAddressTextBox = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _secondaryAddressTextBox = new TextBox { Dock = DockStyle.Top };
        private readonly Button _closeButton = new Button { Dock = DockStyle.Bottom, Text = "Fermer" };
        private DataViewPresenter _presenter;

        public DataView()
        {
            // Docking is applied in reverse of this order, so the list box takes the left edge
            // first and the primary box sits above the secondary one.
            Controls.AddRange(new Control[] { _closeButton, _secondaryAddressTextBox, _primaryAddressTextBox, _personsListBox });
            _personsListBox.SelectedIndexChanged += (sender, e) => _presenter.OnSelectedPersonChanged();
            _primaryAddressTextBox.TextChanged += (sender, e) => _presenter.OnPrimaryAddressChanged();
            _closeButton.Click += (sender, e) => _presenter.OnCloseView();
        }

        [CreateNew]
        public DataViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The presenter is told only after base loading, so it fills a loaded control.
            _presenter.OnViewReady();
        }

        public IList<string> Persons
        {
            set
            {
                _personsListBox.Items.Clear();
                foreach (string person in value)
                {
                    _personsListBox.Items.Add(person);
                }
            }
        }

        public string PrimaryAddress
        {
            set { _primaryAddressTextBox.Text = value; }
        }

        public string SecondaryAddress
        {
            set { _secondaryAddressTextBox.Text = value; }
        }

        public string SelectedPerson
        {
            // Null when nothing is selected; only strings are ever added, so the cast holds.
            get { return (string)_personsListBox.SelectedItem; }
        }
    }
}
