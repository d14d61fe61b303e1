using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;

namespace Entities.Policies
{
    #region Inner Classes

    /// <summary>
    /// Enumeration for the various states in which an object can exist
    /// </summary>
    [Flags]
    public enum ObjectState
    {
        /// <summary>
        /// Each state is its own bit, so states can be combined and tested with bitwise operators,
        /// and no state is zero.
        /// </summary>
        Unchanged = 0x00000001,
        Added = 0x00000002,
        Modified = 0x00000004,
        /// <summary>
        /// Deleted is the highest bit; any new state needs the next unused power of two to keep the
        /// bits distinct.
        /// </summary>
        Deleted = 0x00000008
    }

    /// <summary>
    /// Interface to be implemented by a complex type that raises notifications for complex property (complex type) changes
    /// </summary>
    public interface INotifyComplexPropertyChanging
    {
        /// <summary>
        /// Raised before a complex-type property changes, so a tracker can record the old value
        /// first.
        /// </summary>
        event EventHandler ComplexPropertyChanging;
    }

    /// <summary>
    /// Interface to be implemented by an entity or complex type that supports change tracking
    /// </summary>
    public interface IObjectWithChangeTracker
    {
        /// <summary>
        /// Gets the <see cref="ObjectChangeTracker"/> for this object
        /// </summary>
        ObjectChangeTracker ChangeTracker { get; }
    }

    #endregion

    #region Interfaces

    #endregion

}
