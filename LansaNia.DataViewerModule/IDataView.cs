/*
 * The presenter pushes person names and two address strings into the view and reads back the
 * selected name.
 */
using System.Collections.Generic;

namespace LansaNia.DataViewerModule
{
    public interface IDataView
    {
        IList<string> Persons { set; }

        string PrimaryAddress { set; }

        string SecondaryAddress { set; }

        string SelectedPerson { get; }
    }
}
