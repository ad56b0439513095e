/*
 * Assembles a TreeViewTabProviderWithAddRemove through a fluent chain. InitNew returns an empty
 * builder, and each Set method stores one value and returns the same instance, so calls can be
 * chained in any order. Repeating a setter overwrites the earlier value. Build passes the add and
 * remove actions to the tab's constructor and copies the other stored fields onto the new tab
 * through an object initializer. Fields that were never set reach the tab at their defaults (null
 * or false), except the inner image, which starts with a preset pack URI.
 */
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        #region <<[ Properties ]>>
        /// <summary>
        /// Preset inner image used when SetTabInnerImage is never called; passing null to that
        /// setter replaces it with null.
        /// </summary>
        private string _tabInnerImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
        private string _tagName;
        private string _displayName;
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;

        /// <summary>
        /// Handed unchanged to the tab's constructor in Build, so the tab and any other tab built
        /// from this builder share the same WeakAction instances.
        /// </summary>
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        /// <summary>
        /// Becomes the tab's Data property. It is shared by reference, not copied.
        /// </summary>
        private object _dataContext;
        #endregion

        #region <<[ Methods ]>>
        public static AddRemoveConfigurationTabBuilder InitNew() { return new AddRemoveConfigurationTabBuilder(); }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Creates a new tab on each call, so one configured builder can produce several tabs with
        /// identical settings that share the same action and data objects.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            TreeViewTabProviderWithAddRemove tab = new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
            return tab;
        }
        #endregion
    }
}
