// Stand-in for the Revit API (Revit cannot be had here): the failures that a transaction hands to a
// failures preprocessor. The host (or a test) puts in the messages and the resolutions already tried.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
        FixElements
    }

    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }

        public bool Equals(FailureDefinitionId other) => other is not null && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            /// <summary>
            /// This stub makes a new random GUID each time the process starts, so the id equals
            /// only ids read in the same run. In Revit each built-in failure has a fixed GUID.
            /// </summary>
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(Guid.NewGuid());
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;

        public FailureMessageAccessor(FailureDefinitionId id)
        {
            _id = id;
        }

        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    public class FailuresAccessor
    {
        private readonly string _transactionName;
        private readonly List<FailureMessageAccessor> _messages = new List<FailureMessageAccessor>();
        private readonly Dictionary<FailureMessageAccessor, List<FailureResolutionType>> _attempted = new Dictionary<FailureMessageAccessor, List<FailureResolutionType>>();

        public FailuresAccessor(string transactionName)
        {
            _transactionName = transactionName;
        }

        /// <summary>Stand-in only: a failure that the transaction reports, with the resolutions already tried.</summary>
        public void AddFailure(FailureMessageAccessor failure, params FailureResolutionType[] attemptedResolutions)
        {
            _messages.Add(failure);
            _attempted[failure] = new List<FailureResolutionType>(attemptedResolutions);
        }

        public string GetTransactionName() => _transactionName;
        public IList<FailureMessageAccessor> GetFailureMessages() => new List<FailureMessageAccessor>(_messages);

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure)
        {
            return _attempted.TryGetValue(failure, out var list) ? new List<FailureResolutionType>(list) : new List<FailureResolutionType>();
        }
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
