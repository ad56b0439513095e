// Stand-in for the Revit API (Revit cannot be had here): a small in-memory document that holds
// elements by id, and transactions that undo their changes on rollback.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private int _nextId = 1;

        internal Transaction ActiveTransaction { get; set; }

        public bool IsModifiable => ActiveTransaction != null;

        public Element GetElement(ElementId id)
        {
            return id != null && _elements.TryGetValue(id, out var element) ? element : null;
        }

        internal IEnumerable<T> OfClass<T>() where T : Element
        {
            return _elements.Values.OfType<T>();
        }

        internal ElementId Add(Element element)
        {
            var id = new ElementId(_nextId++);
            _elements.Add(id, element);
            return id;
        }

        /// <summary>
        /// Every change goes through here: outside a transaction it throws, as Revit does; inside,
        /// the undo step is kept for a rollback.
        /// </summary>
        internal void Modify(Action change, Action undo)
        {
            if (!IsModifiable)
                throw new InvalidOperationException("Modification of the document is forbidden outside of a transaction.");
            change();
            ActiveTransaction.Undo.Add(undo);
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document _document;
        internal readonly List<Action> Undo = new List<Action>();

        public Transaction(Document document, string name)
        {
            _document = document;
        }

        public void Start()
        {
            _document.ActiveTransaction = this;
        }

        public void Commit()
        {
            End();
        }

        public void RollBack()
        {
            for (int i = Undo.Count - 1; i >= 0; i--)
                Undo[i]();
            End();
        }

        private void End()
        {
            if (_document.ActiveTransaction != this)
                throw new InvalidOperationException("The transaction has not been started.");
            _document.ActiveTransaction = null;
            Undo.Clear();
        }

        public void Dispose()
        {
            if (_document.ActiveTransaction == this)
                RollBack();
        }
    }
}
