/*
 * Plain data holder for a tree node's caption, image, preview image and key. The constructor fills
 * all four. Property setters store values without raising change notifications, so bound views are
 * not told of later edits.
 */
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Wpf.Extensions.ObservableCollections;
using Prism.Events;
namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;
        
        /// <summary>
        /// Nodes start visible unless IsVisible is later set to false.
        /// </summary>
        private bool _isVisible = true;
        public string PreviewResourceImage
        {
            get
            {
                return _previewResourceImage;
            }
            set
            {
                _previewResourceImage = value;
            }
        }
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;

            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }
        public string ResourceImage
        {
            get
            {
                return _resourceImage;
            }
            set
            {
                _resourceImage = value;
            }
        }
        /// <summary>
        /// TAG is a public field rather than a property, holding an empty string until the
        /// constructor overwrites it.
        /// </summary>
        public string TAG = "";
        /// <summary>
        /// Parameter order is name, image, tag and then preview image, which differs from the field
        /// order above.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource, string tag,string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage=previewImageResource;
            this.TAG = tag;
        }
    }
}
