/*
 * View model for the smart-assemblies settings tree window: it keeps the settings object, builds
 * four tree nodes of tab providers, and keeps each tab's image in step with the settings. The
 * constructor hooks one handler, SettingsChangeed, to change events on the settings and several of
 * its sub-objects, then builds the nodes. That handler walks every node's tabs and, by reflection,
 * calls each tab's RefreshTabImages with the current settings. A refresh runs once at the end of
 * InitTreeNodes, so the images match the settings before any change occurs.
 */
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using DradeTia.Wpf.Extensions.ObservableCollections;
using Prism.Events;
using Autodesk.Revit.DB;
using System.ComponentModel;


namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }

        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        /// <summary>
        /// Setting SAS changes the object passed to tabs on the next refresh, but the event
        /// subscriptions made in the constructor stay on the object given there.
        /// </summary>
        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas,IEventAggregator eventAggregator=null) : base(sas)
        {
            // The optional aggregator is handed to the settings object first; with the default,
            // the settings receive null.
            sas._eventAggregator=eventAggregator;
            this._sas = sas;



            sas.PropertyChanged += SettingsChangeed;
            // If reaching the priorities collection throws, that subscription is skipped and
            // construction continues.
            try
            {
                sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }

            // The settings' own handler is added before the window's, so it runs first on each
            // visibility change.
            sas.VisibilityMainElement.PropertyChanged += sas.VisibilityMainElement.SettingsChangeed;
            sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
 

            sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;

            // Only entries present now are subscribed, so priorities added to the list later raise
            // no refresh.
            sas.DimesnionPrioritys.Priority.ForEach(x=>x.PropertyChanged += SettingsChangeed);
            sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            InitTreeNodes();
        }

        /// <summary>
        /// Main Element Geometry gets six tabs, while Smart Dimensions, Dimensioning Priority &amp;
        /// Notes and Note Positioning get one each. The final call refreshes all tab images once,
        /// since no change event has fired yet.
        /// </summary>
        void InitTreeNodes()
        {

            CommonDimensioningInViewTabProvider jm = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider dr = new DimensioningRulesTabProvider();
            NonStandartCutsTabProvider nsc = new NonStandartCutsTabProvider();
            StandartCutsTabProvider sc = new StandartCutsTabProvider();
            OpeningsTabProvider op = new OpeningsTabProvider();
            MeSlitOnEqualityTabProvider soe = new MeSlitOnEqualityTabProvider();
            SmartDimensioningTabProvider sd = new SmartDimensioningTabProvider();

            string treeNodeDisplayName1 = "Main Element Geometry";
            ObservableCollectionEx<ITreeViewTabProvider> oc1 = new ObservableCollectionEx<ITreeViewTabProvider>()
               { jm, dr, nsc, sc, op, soe };
            TreeViewNodeProvider tvn1 = new TreeViewNodeProvider(treeNodeDisplayName1, oc1, "MainElementGeometry");
            tvn1.ImageResourceName = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png";

            string treeNodeDisplayNameSd = "Smart Dimensions";
            ObservableCollectionEx<ITreeViewTabProvider> ocSd = new ObservableCollectionEx<ITreeViewTabProvider>()
               { sd };
            TreeViewNodeProvider tvnSd = new TreeViewNodeProvider(treeNodeDisplayNameSd, ocSd, "SmartDimensions");
            tvnSd.ImageResourceName = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png";
            TreeNodes.Add(tvn1);
            TreeNodes.Add(tvnSd);

            DimensionPriorityTabProvider jm2 = new DimensionPriorityTabProvider();

            string treeNodeDisplayName = "Dimensioning Priority & Notes";
            ObservableCollectionEx<ITreeViewTabProvider> oc2 = new ObservableCollectionEx<ITreeViewTabProvider>()
               { jm2 };
            TreeViewNodeProvider tvn2 = new TreeViewNodeProvider(treeNodeDisplayName, oc2, "DimPriority");
            tvn2.ImageResourceName = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png";
            TreeNodes.Add(tvn2);

            NotePositioningTabProvider jm3 = new NotePositioningTabProvider();

            string treeNodeDisplayName3 = "Note Positioning";
            ObservableCollectionEx<ITreeViewTabProvider> oc3 = new ObservableCollectionEx<ITreeViewTabProvider>()
               { jm3 };
            TreeViewNodeProvider tvn3 = new TreeViewNodeProvider(treeNodeDisplayName3, oc3, "DimPriority");
            tvn3.ImageResourceName = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png";
            TreeNodes.Add(tvn3);

            SettingsChangeed(null,null);
        }

        /// <summary>
        /// Tabs without a public RefreshTabImages are skipped by the null-conditional call. An
        /// exception in one tab is caught, so the rest still refresh. Sender and arguments are
        /// ignored, which lets InitTreeNodes call it with nulls.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var node in TreeNodes)
                {
                    foreach (var tab in node.TabsProvider)
                    {
                        try
                        {
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { this._sas });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

    }
}
