// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common/.Outlook) and office.dll's IRibbonControl: the ribbon
// designer types LegalOutlook builds its ribbons from, and the add-in base class. A host (examples/OutlookHost) creates
// the add-in, calls StartUp, takes its ribbons from GetRibbons, sets each ribbon's Context and clicks buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Core
{
    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public interface Factory
    {
        RibbonFactory GetRibbonFactory();
    }

    public class OutlookFactory : Factory
    {
        public RibbonFactory GetRibbonFactory() { return new RibbonFactory(); }
    }

    public class OutlookAddInBase : Component
    {
        readonly IServiceProvider serviceProvider;

        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }

        protected T GetHostItem<T>(Type type, string primaryCookie) { return (T)serviceProvider.GetService(type); }

        /// <summary>Every ribbon class of the add-in's assembly, as VSTO does by default.</summary>
        protected virtual IRibbonExtension[] CreateRibbonObjects()
        {
            return GetType().Assembly.GetTypes()
                .Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (IRibbonExtension)Activator.CreateInstance(t)).ToArray();
        }

        // What the Office host calls.
        public void StartUp() { Initialize(); FinishInitialization(); }
        public void ShutDown() { OnShutdown(); }
        public RibbonBase[] GetRibbons() { return CreateRibbonObjects().Cast<RibbonBase>().ToArray(); }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public interface IRibbonExtension { }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public delegate void RibbonLoadImageEventHandler(object sender, RibbonLoadImageEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(Microsoft.Office.Core.IRibbonControl control) { Control = control; }
        public Microsoft.Office.Core.IRibbonControl Control { get; private set; }
    }

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonLoadImageEventArgs : EventArgs
    {
        public string ImageName { get; set; }
        public Image Image { get; set; }
    }

    public enum RibbonControlIdType { Custom, Office }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
        public string OfficeId { get; set; }
    }

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonControl : RibbonComponent, Microsoft.Office.Core.IRibbonControl
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Label { get; set; }
        public object Context { get; internal set; }
        string Microsoft.Office.Core.IRibbonControl.Id { get { return Name; } }
        string Microsoft.Office.Core.IRibbonControl.Tag { get { return Tag as string; } }
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
        public string Label { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
        public string Label { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RibbonButton : RibbonControl
    {
        public Image Image { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>What Office does when the user clicks the button in the window whose object is context.</summary>
        public void PerformClick(object context)
        {
            Context = context;
            Click?.Invoke(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonSeparator : RibbonControl { }

    public class RibbonMenu : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
        public bool ShowImage { get; set; }
        public bool Dynamic { get; set; }
        public event RibbonControlEventHandler ItemsLoading;
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonSeparator CreateRibbonSeparator() { return new RibbonSeparator(); }
        public RibbonMenu CreateRibbonMenu() { return new RibbonMenu(); }
    }

    public class RibbonBase : Component, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory) { Factory = factory; }

        public RibbonFactory Factory { get; private set; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public string Name { get; set; }
        public string RibbonType { get; set; }
        /// <summary>The Explorer or Inspector this ribbon is shown in.</summary>
        public object Context { get; set; }

        public event EventHandler Close;
        public event RibbonUIEventHandler Load;
        public event RibbonLoadImageEventHandler LoadImage;

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }

        public void RaiseLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }
        public void RaiseClose() { Close?.Invoke(this, EventArgs.Empty); }

        /// <summary>The button of this ribbon with the given name, or null.</summary>
        public RibbonButton FindButton(string name)
        {
            return Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items)
                .SelectMany(c => c is RibbonMenu ? ((RibbonMenu)c).Items : new List<RibbonControl> { c })
                .OfType<RibbonButton>().FirstOrDefault(b => b.Name == name);
        }
    }

    public class RibbonCollectionBase
    {
        static readonly List<RibbonBase> loaded = new List<RibbonBase>();
        readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }

        /// <summary>The host tells the collection which ribbons it loaded.</summary>
        public static void SetLoaded(IEnumerable<RibbonBase> ribbons) { loaded.Clear(); loaded.AddRange(ribbons); }

        protected T GetRibbon<T>() where T : RibbonBase { return loaded.OfType<T>().FirstOrDefault(); }

        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase { return (T)this; }
    }
}
