/*
 * Drives the whole application through its window: the static constructor starts the shared UI
 * thread, each test queues a run there and waits for the shell's handle, helpers marshal control
 * access through Invoke, and Dispose closes what a test left open.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.WinForms;
using LansaNia.DataAccessLayerModule.DTO;
using LansaNia.DataAccessLayerModule.Interface.DTO;
using LansaNia.DataAccessLayerModule.Interface.Services;
using LansaNia.DataViewerModule;
using LansaNia.Shell;
using Xunit;

namespace LansaNia.Tests
{
    /// <summary>
    /// Each test starts the program as Program.Main does and answers every message box itself. Mono's
    /// WinForms serves one UI thread only, so every start runs on the same one, with no
    /// synchronization context of the test runner.
    /// </summary>
    public class ShellTests : IDisposable
    {
        /// <summary>
        /// Application runs queued by every test instance and taken in order by the one thread
        /// started below.
        /// </summary>
        private static readonly BlockingCollection<Action> Starts = new BlockingCollection<Action>();
        private readonly FormShellApplication<ShellForm> _application = new FormShellApplication<ShellForm>();
        private readonly ManualResetEventSlim _ended = new ManualResetEventSlim();

        static ShellTests()
        {
            using (ExecutionContext.SuppressFlow())
            {
                // A background thread, so its endless wait never holds the process open; each
                // start blocks in the message loop until its shell closes, so runs never overlap.
                new Thread(() => { foreach (Action start in Starts.GetConsumingEnumerable()) start(); }) { IsBackground = true }.Start();
            }
        }

        public ShellTests()
        {
            Exception failure = null;
            // A failure while starting is kept and the run still marked ended, so the wait below
            // stops at once and Assert.Null reports the exception.
            Starts.Add(() =>
            {
                try
                {
                    _application.Run();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                _ended.Set();
            });
            // Invoke and BeginInvoke on the shell need its window handle, which exists only once
            // Application.Run has shown the form.
            Assert.True(SpinWait.SpinUntil(() => _ended.IsSet || (_application.Shell != null && _application.Shell.IsHandleCreated), 30000));
            Assert.Null(failure);
        }

        public void Dispose()
        {
            // A test that closed the shell has already ended its run and destroyed the handle, so
            // BeginInvoke would throw.
            if (!_ended.IsSet)
            {
                // Posted, so any wait is bounded by the 10-second check below, which fails the
                // test if the window refuses to close.
                _application.Shell.BeginInvoke(new Action(_application.Shell.Close));
            }
            Assert.True(_ended.Wait(10000));
        }

        private T On<T>(Func<T> action)
        {
            return (T)_application.Shell.Invoke(action);
        }

        private void On(Action action)
        {
            _application.Shell.Invoke(action);
        }

        /// <summary>
        /// Runs the action on the UI thread, gives the message box that it shows the answer, waits
        /// for the action to end and returns the text of the box.
        /// </summary>
        private string Answer(Action action, DialogResult answer)
        {
            // Posted, because the action stays inside the modal box's loop until the box is
            // answered; Invoke would block here.
            IAsyncResult result = _application.Shell.BeginInvoke(action);
            Form box = null;
            // Looked for by type name on the UI thread, which the modal loop keeps pumping.
            Assert.True(SpinWait.SpinUntil(() => (box = On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null, 10000));
            string text = On(() =>
            {
                // Setting DialogResult on a modal form closes it, and the waiting ShowDialog call
                // returns this answer to the action.
                box.DialogResult = answer;
                return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            });
            // Waits for the action to finish after the box closed and rethrows any exception it
            // threw.
            _application.Shell.EndInvoke(result);
            return text;
        }

        private ToolStripItem MenuItem
        {
            get { return _application.Shell.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Visualiser les données"); }
        }

        private DataView OpenView()
        {
            Assert.Equal("Chargement initial", Answer(MenuItem.PerformClick, DialogResult.OK));
            return On(() => _application.Shell.Controls.OfType<DeckWorkspace>().Single().Controls.OfType<DataView>().Single());
        }

        private static ListBox Persons(DataView view)
        {
            return view.Controls.OfType<ListBox>().Single();
        }

        // DataView adds its secondary address box before its primary one.
        private static TextBox PrimaryAddress(DataView view)
        {
            return view.Controls.OfType<TextBox>().Last();
        }

        private static TextBox SecondaryAddress(DataView view)
        {
            return view.Controls.OfType<TextBox>().First();
        }

        [Fact]
        public void DataAccessLayerServesFilteredPersonsAndAddsAddresses()
        {
            IDataAccessLayer dataAccessLayer = _application.RootWorkItem.Services.Get<IDataAccessLayer>();
            IPerson[] alive = dataAccessLayer.GetPersons(p => p.Alive).ToArray();
            Assert.Equal(new[] { "Paul", "Jean" }, alive.Select(p => p.FirstName));

            Address address = new Address("Rue Haute", 7, 1000);
            dataAccessLayer.AddAddress(alive[1], address);
            Assert.Same(address, alive[1].Addresses.Last());
        }

        [Fact]
        public void MenuShowsPersonsAfterOneInitialNoticeAndShowsTheSameViewAgain()
        {
            DataView view = OpenView();
            Assert.Equal(new[] { "Paul Martens", "Jean Dupont", "Grace Kelly" }, On(() => Persons(view).Items.Cast<string>().ToArray()));

            // The second click is posted, and the Invoke below runs after it, so the check sees
            // its effect; no box may open this time.
            _application.Shell.BeginInvoke(new Action(MenuItem.PerformClick));
            Assert.Empty(On(() => Application.OpenForms.Cast<Form>().Where(f => f != _application.Shell).ToArray()));
            // The workspace holds one control, the same view, so the view is shown again rather
            // than built anew.
            Assert.Same(view, On(() => view.Parent.Controls.Cast<Control>().Single()));
        }

        [Fact]
        public void SelectingAPersonShowsItsAddresses()
        {
            DataView view = OpenView();
            On(() => Persons(view).SelectedItem = "Paul Martens");
            Assert.Equal("Rue des Tilleuls,52,1360", On(() => PrimaryAddress(view).Text));
            Assert.Equal("Avenue des Sciences,1,1348", On(() => SecondaryAddress(view).Text));

            On(() => Persons(view).SelectedItem = "Jean Dupont");
            Assert.Equal("Rue du pont,3,1360", On(() => PrimaryAddress(view).Text));
            Assert.Equal("", On(() => SecondaryAddress(view).Text));

            ((Person)_application.RootWorkItem.Services.Get<IDataAccessLayer>().GetPersons(p => p.LastName == "Kelly").Single()).Addresses.Clear();
            On(() => Persons(view).SelectedItem = "Grace Kelly");
            Assert.Equal("", On(() => PrimaryAddress(view).Text));
        }

        [Fact]
        public void ClosingAfterAnEditAsksAndNoKeepsTheWindowOpen()
        {
            DataView view = OpenView();
            On(() => Persons(view).SelectedItem = "Paul Martens");
            On(() => PrimaryAddress(view).Text = "Rue des Tilleuls,53,1360");

            // An unsaved edit makes closing ask; No keeps the window, Yes lets it close and ends
            // the run.
            Assert.Equal("Quitter sans sauver?", Answer(_application.Shell.Close, DialogResult.No));
            Assert.True(On(() => _application.Shell.Visible));

            Assert.Equal("Quitter sans sauver?", Answer(_application.Shell.Close, DialogResult.Yes));
            Assert.True(_ended.Wait(10000));
        }

        [Fact]
        public void SelectingAnotherPersonForgetsTheEdit()
        {
            DataView view = OpenView();
            On(() => PrimaryAddress(view).Text = "Rue du pont,4,1360");
            // Moving to another person drops the edit, so the posted close asks nothing and the
            // run ends.
            On(() => Persons(view).SelectedItem = "Jean Dupont");

            _application.Shell.BeginInvoke(new Action(_application.Shell.Close));
            Assert.True(_ended.Wait(10000));
        }

        [Fact]
        public void CloseButtonTakesTheViewOutAndTheMenuShowsItAgain()
        {
            DataView view = OpenView();
            On(view.Controls.OfType<Button>().Single().PerformClick);
            DeckWorkspace workspace = On(() => _application.Shell.Controls.OfType<DeckWorkspace>().Single());
            Assert.Equal(0, On(() => workspace.Controls.Count));

            // Invoked directly, as no notice box is expected on a later showing; the same view
            // instance comes back.
            On(MenuItem.PerformClick);
            Assert.Same(view, On(() => workspace.Controls.Cast<Control>().Single()));
        }
    }
}
