/*
 * Runs the launcher as a notification-area icon with no main window, and stops a second copy from
 * starting by taking a system-wide lock before it builds anything. The constructor creates the
 * menu items and the tray icon through their properties, and each property setter connects that
 * object's events to the handler methods below. The menu handlers open screens through a new
 * JumperCom object, through OtherMethods, or through ModFuncs. When the context's thread exits,
 * the icon is hidden.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Legal.Launcher
{
    public class AppContext : ApplicationContext
    {
        // Held for the life of the process, so the one-instance lock is not released.
        private static InstanceLock InstanceMutex;

        private NotifyIcon _Tray;

        /// <summary>
        /// Assigning this property moves the MouseClick and DoubleClick subscriptions from the old
        /// icon to the new one, so the handlers stay attached to whichever icon is current. The
        /// Synchronized setter locks on this instance, so two assignments cannot interleave their
        /// detach and attach steps.
        /// </summary>
        private NotifyIcon Tray
        {
            get
            {
                return _Tray;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // New delegates are built on each call, but removal still works because delegate
                // equality compares the target object and the method, not the delegate instance.
                MouseEventHandler obj = Tray_MouseClick;
                EventHandler value2 = Tray_DoubleClick;
                // Null checks let the first assignment run, when there is no old icon, and let
                // assigning null simply detach the handlers.
                if (_Tray != null)
                {
                    _Tray.MouseClick -= obj;
                    _Tray.DoubleClick -= value2;
                }

                _Tray = value;
                if (_Tray != null)
                {
                    _Tray.MouseClick += obj;
                    _Tray.DoubleClick += value2;
                }
            }
        }

        private ContextMenuStrip _MainMenu;

        /// <summary>
        /// The menu has no events wired here, so the setter only stores the value. Clicks are
        /// handled on the individual items instead.
        /// </summary>
        private ContextMenuStrip MainMenu
        {
            get
            {
                return _MainMenu;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MainMenu = value;
            }
        }

        private ToolStripMenuItem _mnuDisplayForm;

        /// <summary>
        /// Uses the same detach-then-attach pattern as Tray, for Click only. The handler is
        /// attached only if an item is assigned through this property.
        /// </summary>
        private ToolStripMenuItem mnuDisplayForm
        {
            get
            {
                return _mnuDisplayForm;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuDisplayForm_Click;
                if (_mnuDisplayForm != null)
                {
                    _mnuDisplayForm.Click -= value2;
                }

                _mnuDisplayForm = value;
                if (_mnuDisplayForm != null)
                {
                    _mnuDisplayForm.Click += value2;
                }
            }
        }

        private ToolStripMenuItem _mnuClockNew;

        private ToolStripMenuItem mnuClockNew
        {
            get
            {
                return _mnuClockNew;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuClockNew_Click;
                if (_mnuClockNew != null)
                {
                    _mnuClockNew.Click -= value2;
                }

                _mnuClockNew = value;
                if (_mnuClockNew != null)
                {
                    _mnuClockNew.Click += value2;
                }
            }
        }

        private ToolStripSeparator _mnuSep0;

        private ToolStripSeparator mnuSep0
        {
            get
            {
                return _mnuSep0;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuSep0 = value;
            }
        }

        private ToolStripMenuItem _mnuPopSearch;

        private ToolStripMenuItem mnuPopSearch
        {
            get
            {
                return _mnuPopSearch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuPopSearch_Click;
                if (_mnuPopSearch != null)
                {
                    _mnuPopSearch.Click -= value2;
                }

                _mnuPopSearch = value;
                if (_mnuPopSearch != null)
                {
                    _mnuPopSearch.Click += value2;
                }
            }
        }

        private ToolStripMenuItem _mnuPopCases;

        private ToolStripMenuItem mnuPopCases
        {
            get
            {
                return _mnuPopCases;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuPopCases_Click;
                if (_mnuPopCases != null)
                {
                    _mnuPopCases.Click -= value2;
                }

                _mnuPopCases = value;
                if (_mnuPopCases != null)
                {
                    _mnuPopCases.Click += value2;
                }
            }
        }

        private ToolStripMenuItem _mnuPopCaseDocs;

        private ToolStripMenuItem mnuPopCaseDocs
        {
            get
            {
                return _mnuPopCaseDocs;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuPopCaseDocs_Click;
                if (_mnuPopCaseDocs != null)
                {
                    _mnuPopCaseDocs.Click -= value2;
                }

                _mnuPopCaseDocs = value;
                if (_mnuPopCaseDocs != null)
                {
                    _mnuPopCaseDocs.Click += value2;
                }
            }
        }

        private ToolStripMenuItem _mnuPopPhonebook;

        private ToolStripMenuItem mnuPopPhonebook
        {
            get
            {
                return _mnuPopPhonebook;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuPopPhonebook_Click;
                if (_mnuPopPhonebook != null)
                {
                    _mnuPopPhonebook.Click -= value2;
                }

                _mnuPopPhonebook = value;
                if (_mnuPopPhonebook != null)
                {
                    _mnuPopPhonebook.Click += value2;
                }
            }
        }

        private ToolStripMenuItem _mnuPopCalendar;

        private ToolStripMenuItem mnuPopCalendar
        {
            get
            {
                return _mnuPopCalendar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuPopCalendar_Click;
                if (_mnuPopCalendar != null)
                {
                    _mnuPopCalendar.Click -= value2;
                }

                _mnuPopCalendar = value;
                if (_mnuPopCalendar != null)
                {
                    _mnuPopCalendar.Click += value2;
                }
            }
        }

        private ToolStripSeparator _mnuSep1;

        private ToolStripSeparator mnuSep1
        {
            get
            {
                return _mnuSep1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuSep1 = value;
            }
        }

        private ToolStripMenuItem _mnuPopBillNew;

        private ToolStripMenuItem mnuPopBillNew
        {
            get
            {
                return _mnuPopBillNew;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuPopBillNew_Click;
                if (_mnuPopBillNew != null)
                {
                    _mnuPopBillNew.Click -= value2;
                }

                _mnuPopBillNew = value;
                if (_mnuPopBillNew != null)
                {
                    _mnuPopBillNew.Click += value2;
                }
            }
        }

        private ToolStripSeparator _mnuSep2;

        private ToolStripSeparator mnuSep2
        {
            get
            {
                return _mnuSep2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuSep2 = value;
            }
        }

        private ToolStripMenuItem _mnuClose;

        private ToolStripMenuItem mnuClose
        {
            get
            {
                return _mnuClose;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuClose_Click;
                if (_mnuClose != null)
                {
                    _mnuClose.Click -= value2;
                }

                _mnuClose = value;
                if (_mnuClose != null)
                {
                    _mnuClose.Click += value2;
                }
            }
        }

        private ToolStripSeparator _mnuSep3;

        private ToolStripSeparator mnuSep3
        {
            get
            {
                return _mnuSep3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuSep3 = value;
            }
        }

        private ToolStripMenuItem _mnuExit;

        private ToolStripMenuItem mnuExit
        {
            get
            {
                return _mnuExit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = mnuExit_Click;
                if (_mnuExit != null)
                {
                    _mnuExit.Click -= value2;
                }

                _mnuExit = value;
                if (_mnuExit != null)
                {
                    _mnuExit.Click += value2;
                }
            }
        }

        /// <summary>
        /// The order of steps matters here: take the lock, build the items, fill the menu, then
        /// create and show the icon, then initialise. Assigning the backing fields directly instead
        /// of the properties would leave the items without click handlers.
        /// </summary>
        public AppContext()
        {
            ThreadExit += AppContext_ThreadExit;
            // A system-wide lock (a file lock, as Mono's named mutex is per process) keeps the launcher
            // to one instance. The flag comes back false when another copy holds it.
            InstanceLock NewMutex = new InstanceLock("Legal.Launcher", out bool bMutexWasCreated);

            if (!bMutexWasCreated)
            {
                NewMutex = null;
                // This second-instance path ends the process before any menu item or tray icon is
                // built, so the extra copy never shows an icon.
                Environment.Exit(0);
                return;
            }

            // The static field is set only after the lock was acquired, so it never holds a lock
            // that belongs to another copy.
            InstanceMutex = NewMutex;
            // Each item is assigned through its property, and that assignment subscribes its Click
            // handler. Separators have no handler.
            mnuClockNew = new ToolStripMenuItem("שעון חיוב חדש");
            mnuSep0 = new ToolStripSeparator();
            mnuPopSearch = new ToolStripMenuItem("חיפוש ליגל");
            mnuPopCases = new ToolStripMenuItem("תיקי לקוחות");
            mnuPopCaseDocs = new ToolStripMenuItem("מסמכים");
            mnuPopPhonebook = new ToolStripMenuItem("אלפון");
            mnuPopCalendar = new ToolStripMenuItem("יומן");
            mnuSep1 = new ToolStripSeparator();
            mnuPopBillNew = new ToolStripMenuItem("חיוב חדש");
            mnuSep2 = new ToolStripSeparator();
            mnuClose = new ToolStripMenuItem("סגור תפריט");
            mnuSep3 = new ToolStripSeparator();
            mnuExit = new ToolStripMenuItem("יציאה");
            MainMenu = new ContextMenuStrip();
            // The array order is the on-screen order from top to bottom. The declared size of 13
            // must match the number of entries, or the code will not compile.
            MainMenu.Items.AddRange(new ToolStripItem[13]
            {
                mnuClockNew,
                mnuSep0,
                mnuPopSearch,
                mnuPopCases,
                mnuPopCaseDocs,
                mnuPopPhonebook,
                mnuPopCalendar,
                mnuSep1,
                mnuPopBillNew,
                mnuSep2,
                mnuClose,
                mnuSep3,
                mnuExit
            });
            // Going through the Tray property subscribes MouseClick and DoubleClick before the
            // icon is configured.
            Tray = new NotifyIcon();
            Tray.Icon = Legal.Launcher.My.Resources.Resources.Trayicon;
            Tray.ContextMenuStrip = MainMenu;
            Tray.Text = "ליגל";
            // Visible is set only after the icon, menu and tooltip text are in place, so the icon
            // never appears half set up.
            Tray.Visible = true;
            // Runs after the icon is already visible, so the tray icon is on screen while this
            // initialisation runs.
            OtherMethods.InitObjects();
        }

        /// <summary>
        /// ThreadExit fires when the application context ends its message loop. Hiding the icon
        /// here takes it out of the notification area as the process stops.
        /// </summary>
        private void AppContext_ThreadExit(object sender, EventArgs e)
        {
            Tray.Visible = false;
        }

        private void mnuDisplayForm_Click(object sender, EventArgs e)
        {
            OtherMethods.ShowDialog();
        }

        /// <summary>
        /// Closes the menu explicitly, without running any other action.
        /// </summary>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            MainMenu.Hide();
        }

        /// <summary>
        /// The exit prompt is Yes/No. Only a No answer cancels; any other result goes on to
        /// ExitApplication.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            if (Interaction.MsgBox("האם לצאת מתוכנת ליגל בשורת המשימות ?", MsgBoxStyle.YesNo, "ליגל") != MsgBoxResult.No)
            {
                OtherMethods.ExitApplication();
            }
        }

        private void mnuClockNew_Click(object sender, EventArgs e)
        {
            ModFuncs.LuanchClockNew();
        }

        /// <summary>
        /// A double-click on the icon opens the same dialog that OtherMethods.ShowDialog shows
        /// elsewhere.
        /// </summary>
        private void Tray_DoubleClick(object sender, EventArgs e)
        {
            OtherMethods.ShowDialog();
        }

        /// <summary>
        /// Each click creates a fresh JumperCom, calls one open method, and then drops the local
        /// reference. Nothing is kept between clicks, so every menu action starts with a new
        /// object.
        /// </summary>
        private void mnuPopBillNew_Click(object sender, EventArgs e)
        {
            JumperCom jumperCom = new JumperCom();
            jumperCom.OpenNewBill();
            jumperCom = null;
        }

        /// <summary>
        /// Uses the same one-shot JumperCom pattern as above, calling OpenCaseEvents for this item.
        /// </summary>
        private void mnuPopCases_Click(object sender, EventArgs e)
        {
            JumperCom jumperCom = new JumperCom();
            jumperCom.OpenCaseEvents();
            jumperCom = null;
        }

        private void mnuPopCaseDocs_Click(object sender, EventArgs e)
        {
            JumperCom jumperCom = new JumperCom();
            jumperCom.OpenCaseDocs();
            jumperCom = null;
        }

        private void mnuPopCalendar_Click(object sender, EventArgs e)
        {
            JumperCom jumperCom = new JumperCom();
            jumperCom.OpenCalendar();
            jumperCom = null;
        }

        private void mnuPopPhonebook_Click(object sender, EventArgs e)
        {
            JumperCom jumperCom = new JumperCom();
            jumperCom.OpenPhonebook();
            jumperCom = null;
        }

        /// <summary>
        /// The search item follows the same pattern and calls OpenCaseSearch.
        /// </summary>
        private void mnuPopSearch_Click(object sender, EventArgs e)
        {
            JumperCom jumperCom = new JumperCom();
            jumperCom.OpenCaseSearch();
            jumperCom = null;
        }

        /// <summary>
        /// The ContextMenuStrip assigned to the icon already opens on a right click. This handler
        /// also opens the menu on a left click, at the current cursor position.
        /// </summary>
        private void Tray_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MainMenu.Show(Cursor.Position);
            }
        }
    }
}
