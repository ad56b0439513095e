// Stand-in for the Revit API (Revit cannot be had here): elements with ids, names and parameters
// found by name. Elements are added to their document when they are made; changing a name or a
// parameter needs an open transaction.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public bool Equals(ElementId other) => other is not null && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
    }

    public class Element
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();
        private string _name;

        public Element(Document document, string name)
        {
            Document = document;
            _name = name;
            // Unlike Revit, where creating an element outside a transaction throws, this stub
            // needs no transaction to create one. The element is added to its document at once and
            // gets the next id from the document's counter.
            Id = document.Add(this);
        }

        public Document Document { get; }
        public ElementId Id { get; }

        public virtual string Name
        {
            get => _name;
            set
            {
                var old = _name;
                Document.Modify(() => _name = value, () => _name = old);
            }
        }

        public Parameter LookupParameter(string name)
        {
            return _parameters.FirstOrDefault(p => p.Definition.Name == name);
        }

        /// <summary>Stand-in only: gives the element a parameter, as its family or project would.</summary>
        public Parameter AddParameter(string name, StorageType storageType)
        {
            var parameter = new Parameter(this, name, storageType);
            _parameters.Add(parameter);
            return parameter;
        }
    }

    public enum StorageType
    {
        None,
        Integer,
        String
    }

    public class Definition
    {
        internal Definition(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Parameter
    {
        private readonly Element _element;
        private object _value;

        internal Parameter(Element element, string name, StorageType storageType)
        {
            _element = element;
            Definition = new Definition(name);
            _storageType = storageType;
        }

        private readonly StorageType _storageType;

        public Definition Definition { get; }
        public bool HasValue => _value != null;

        public string AsString() => _storageType == StorageType.String ? (string)_value : null;
        public int AsInteger() => _storageType == StorageType.Integer && _value != null ? (int)_value : 0;

        /// <summary>Returns false when the value does not fit the parameter's storage type.</summary>
        public bool Set(string value) => _storageType == StorageType.String && SetValue(value);
        public bool Set(int value) => _storageType == StorageType.Integer && SetValue(value);

        private bool SetValue(object value)
        {
            var old = _value;
            _element.Document.Modify(() => _value = value, () => _value = old);
            return true;
        }
    }

    public class ElementSet
    {
    }

    public class ElementType : Element
    {
        public ElementType(Document document, string name) : base(document, name)
        {
        }

        /// <summary>Revit renders the preview; nothing renders here, so there is none.</summary>
        public Bitmap GetPreviewImage(Size size)
        {
            return null;
        }
    }

    public class Family : Element
    {
        public Family(Document document, string name) : base(document, name)
        {
        }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Family family, string name) : base(family.Document, name)
        {
            Family = family;
        }

        public Family Family { get; }
    }

    public class FamilyInstance : Element
    {
        /// <summary>
        /// In this stub the instance copies the symbol's name once, when it is made, so renaming
        /// the symbol later leaves it unchanged. In Revit, an instance's Name reads its type's
        /// name.
        /// </summary>
        public FamilyInstance(FamilySymbol symbol) : base(symbol.Document, symbol.Name)
        {
            Symbol = symbol;
        }

        public FamilySymbol Symbol { get; }
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document, string name) : base(document, name)
        {
        }
    }

    public enum WallKind
    {
        Curtain
    }

    public class WallType : HostObjAttributes
    {
        public WallType(Document document, string name, WallKind kind) : base(document, name)
        {
            Kind = kind;
        }

        public WallKind Kind { get; }
    }

    public class View : Element
    {
        public View(Document document, string name) : base(document, name)
        {
        }

        /// <summary>A view name must be unique in its document; a taken name throws, as in Revit.</summary>
        public override string Name
        {
            get => base.Name;
            set
            {
                if (Document.OfClass<View>().Any(v => v != this && v.Name == value))
                    throw new ArgumentException("Name must be unique. The name \"" + value + "\" is already in use.");
                base.Name = value;
            }
        }
    }

    public class Dimension : Element
    {
        public Dimension(Document document) : base(document, "Dimension")
        {
        }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document, "Tag")
        {
        }
    }
}
