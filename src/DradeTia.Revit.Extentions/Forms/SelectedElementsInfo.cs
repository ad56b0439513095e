/*
 * Bundles an element's id, insertion point and host, plus optional facing and hand orientation
 * vectors and a rotation value, in one mutable object.
 */
using Autodesk.Revit.DB;

namespace DradeTia.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        /// <summary>
        /// Each field backs one public property; values are stored as given, without checks.
        /// </summary>
        ElementId _id;
        XYZ _insertionPoint;
        Element _host;
        XYZ _facingOrientation;
        XYZ _handOrientation;
        double _rotation;

        public XYZ HandOrientation { get => _handOrientation; set => _handOrientation = value; }
        public XYZ FacingOrientation { get => _facingOrientation; set => _facingOrientation = value; }
        public double Rotation { get => _rotation; set => _rotation = value; }
        public Element Host { get => _host; set => _host = value; }

        /// <summary>
        /// Leaves facing and hand orientation null and rotation at 0.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id= id;
            _insertionPoint= insertionPoint;
            _host = host;
        }
        /// <summary>
        /// The argument order places rotation between the two XYZ vectors, so facing and hand
        /// orientation must not be swapped.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, 
                                    Element host, 
                                    XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint= insertionPoint;
            _host = host;
            _facingOrientation= facing;
            _rotation= rotation;
            _handOrientation= handOrientation;
        }

        public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }
        public ElementId Id { get => _id; set => _id = value; }
    }
}
