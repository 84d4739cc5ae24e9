using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.Libraries.Presentation {
    /// <summary>
    /// We need a base class for a Collection of <a href="CS_interface_Dalsavik_Libraries_Presentation_CtorArgCollection_ICtorArg.html">CtorArgs</a>
    /// to base implementation on; however, unconstrained generics don't work well with operators,
    /// in that we need to constraint the types we use to be our <a href="CS_interface_Dalsavik_Libraries_Presentation_CtorArgCollection_ICtorArg.html">ICtorArg</a>'s. This is the closest thing.
    /// </summary>
    public abstract class CtorArgCollection {
        /// <summary>
        /// Clones this object and applies the given changes to the clone.
        /// </summary>
        public CtorArgCollection CloneWithChanges<CtorArgT>(params CtorArgT[] changes) where CtorArgT : ICtorArg {
            // The clone starts from a copy of this collection's entries, and the changes are
            // applied after, so a change replaces an existing entry for the same organization.
            var res = MakeNewCloneTarget();
            // The lists are shared with the clone, not copied, so appending to a multi-valued list
            // in one collection shows up in the other.
            res.MergeAttributes(MultiValuedAttributes, SingleValuedAttributes);
            res.ProcessICtorArgs<CtorArgT>(changes);
            return res;
        }

        /// <summary>
        /// Organizations are compared by reference, so two organization objects that are equal by
        /// value still count as separate attributes.
        /// </summary>
        protected void ProcessICtorArgs<CtorArgT>(CtorArgT[] args) where CtorArgT : ICtorArg {
            var newMultiValuedAttributes = new Dictionary<ICtorArgOrganization, List<ICtorArg>>(ObjectByReferenceEqualityComparer<ICtorArgOrganization>.Instance);
            var newSingleValuedAttributes = new Dictionary<ICtorArgOrganization, ICtorArg>(ObjectByReferenceEqualityComparer<ICtorArgOrganization>.Instance);
            foreach (ICtorArg d in args) {
                // Null entries are skipped, so callers can pass optional arguments as null.
                if (d != null) {
                    if (d.CtorArgOrganization.IsSingleValued) {
                        // Add throws if the same single-valued organization occurs twice in one
                        // call; duplicates are only allowed across calls, where the later one
                        // wins.
                        newSingleValuedAttributes.Add(d.CtorArgOrganization, d);
                    } else {
                        List<ICtorArg> c;
                        if (!newMultiValuedAttributes.TryGetValue(d.CtorArgOrganization, out c)) {
                            // All args sharing a multi-valued organization are gathered into one
                            // list, which then replaces the whole existing list for that
                            // organization rather than being appended to it.
                            newMultiValuedAttributes.Add(d.CtorArgOrganization, c = new List<ICtorArg>());
                        }
                        c.Add(d);
                    }
                }
            }
            MergeAttributes(newMultiValuedAttributes, newSingleValuedAttributes);
        }
        /// <summary>
        /// Replaces entries per organization; organizations not present in the new dictionaries
        /// keep their current values.
        /// </summary>
        private void MergeAttributes(Dictionary<ICtorArgOrganization, List<ICtorArg>> newMultiValuedAttributes, Dictionary<ICtorArgOrganization, ICtorArg> newSingleValuedAttributes) {
            foreach (var d in newMultiValuedAttributes) {
                MultiValuedAttributes[d.Key] = d.Value;
            }
            foreach (var d in newSingleValuedAttributes) {
                SingleValuedAttributes[d.Key] = d.Value;
            }
        }

        /// <summary>
        /// All the current attributes. The disadvantage of this over other properties is that we lose type information.
        /// </summary>
        public IEnumerable<ICtorArg> AllAttributes {
            get {
                // Yields the multi-valued items first, then the single-valued ones; the order
                // within each group is dictionary order.
                return MultiValuedAttributes.Values.SelectMany((attrs) => attrs).Concat(SingleValuedAttributes.Values);
            }
        }
        public readonly Dictionary<ICtorArgOrganization, List<ICtorArg>> MultiValuedAttributes;
        public readonly Dictionary<ICtorArgOrganization, ICtorArg> SingleValuedAttributes;

        #region MultiAttributesWithChaining

        #region Data Members

        /// <summary>
        /// The collection consulted for attributes that this collection does not specify, or null if there is none.
        /// </summary>
        protected virtual CtorArgCollection DefaultCollection {
            get {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Check if attribute is Specified or defaulted in collection or defaults.
        /// </summary>
        public bool SpecifiesMultiAttributeWithDefaulting<ResultItemT>(ICtorArgOrganization organizationObject) where ResultItemT : class, ICtorArg {
            List<ICtorArg> c;
            if (MultiValuedAttributes.TryGetValue(organizationObject, out c)) {
                return true;
            }
            CtorArgCollection t = DefaultCollection;
            // Stops when there is no default or the default is this collection, so a collection
            // that names itself as its default does not recurse forever. Longer cycles are not
            // detected.
            if (t == null || t == this) {
                return false;
            }
            return t.SpecifiesMultiAttributeWithDefaulting<ResultItemT>(organizationObject);
        }

        /// <summary>
        /// Gets the multi-valued attribute from this collection, or failing that from the chain of default collections.
        /// </summary>
        /// <returns>The attribute values, or null if none of the collections specifies them</returns>
        public List<ResultItemT> GetMultiAttributeWithDefaulting<ResultItemT>(ICtorArgOrganization organizationObject) where ResultItemT : class, ICtorArg {
            List<ICtorArg> c;
            if (MultiValuedAttributes.TryGetValue(organizationObject, out c)) {
                // Every stored item is cast to ResultItemT, so an item of another type throws
                // InvalidCastException. The returned list is a new list, so changing it leaves the
                // collection unchanged.
                return c.ConvertAll<ResultItemT>((ICtorArg ctorarg) => { return (ResultItemT)ctorarg; });
            }
            CtorArgCollection t = DefaultCollection;
            if (t == null || t == this) {
                return null;
            }
            return t.GetMultiAttributeWithDefaulting<ResultItemT>(organizationObject);
        }

        /// <summary>
        /// As GetMultiAttributeWithDefaulting, but yields an empty list where no collection specifies the attribute.
        /// </summary>
        /// <typeparam name="ResultItemT">The type for each item in the attribute.</typeparam>
        /// <param name="organizationObject">The attribute organization indicating which attributes to look for.</param>
        /// <returns>The desired result or empty List&lt;ResultItemT></returns>
        public List<ResultItemT> GetMultiAttributeOrEmptyListWithDefaulting<ResultItemT>(ICtorArgOrganization organizationObject) where ResultItemT : class, ICtorArg {
            // Callers can tell "not specified anywhere" from "specified as empty" only through
            // GetMultiAttributeWithDefaulting; this method returns an empty list for both.
            return GetMultiAttributeWithDefaulting<ResultItemT>(organizationObject) ?? new List<ResultItemT>();
        }
        #endregion

        #region GetNamedTemplateSingleAttributeWithDefaulting
        /// <summary>
        /// Gets the single-valued attribute from this collection, or failing that from the chain of default collections.
        /// </summary>
        /// <returns>The attribute, or null if none of the collections specifies it</returns>
        public ResultT GetSingleAttributeWithDefaulting<ResultT>(ICtorArgOrganization organizationObject) where ResultT : class, ICtorArg {
            ICtorArg a;
            if (SingleValuedAttributes.TryGetValue(organizationObject, out a)) {
                // This is a direct cast, so a stored attribute of another type throws instead of
                // returning null.
                return (ResultT)a;
            }
            CtorArgCollection t = DefaultCollection;
            if (t == null || t == this) {
                return null;
            }
            return t.GetSingleAttributeWithDefaulting<ResultT>(organizationObject);
        }
        #endregion

        #region ClearAttribute
        /// <summary>
        /// Removing the entry lets lookups fall through to the default collection again. Removing
        /// an absent entry does nothing.
        /// </summary>
        protected void ClearAttribute(ICtorArgOrganization organizationObject) {
            if (organizationObject.IsSingleValued) {
                _ = SingleValuedAttributes.Remove(organizationObject);
            } else {
                _ = MultiValuedAttributes.Remove(organizationObject);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        protected CtorArgCollection() {
            MultiValuedAttributes = new Dictionary<ICtorArgOrganization, List<ICtorArg>>(ObjectByReferenceEqualityComparer<ICtorArgOrganization>.Instance);
            SingleValuedAttributes = new Dictionary<ICtorArgOrganization, ICtorArg>(ObjectByReferenceEqualityComparer<ICtorArgOrganization>.Instance);
        }
        #endregion
        /// <summary>
        /// Must return an empty collection of the same kind so CloneWithChanges can fill it.
        /// </summary>
        protected abstract CtorArgCollection MakeNewCloneTarget();

        #region Interface Definitions
        /// <summary>
        /// The interface specification for elements that can be passed to the CtorArgCollection constructor.
        /// </summary>
        public interface ICtorArg {
            ICtorArgOrganization CtorArgOrganization { get; }
        }
        public interface ICtorArgOrganization {
            bool IsSingleValued { get; }
        }
        #endregion
    }
}
