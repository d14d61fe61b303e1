using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;

namespace Entities.Quotes
{
    #region Inner Classes

    /// <summary>
    /// Enumeration for the various states in which an object can exist
    /// </summary>
    [Flags]
    public enum ObjectState
    {
        /// <summary>
        /// Values double from state to state, so each state is one bit and combinations stay
        /// unambiguous.
        /// </summary>
        Unchanged = 0x00000001,
        Added = 0x00000002,
        Modified = 0x00000004,
        Deleted = 0x00000008
    }

    /// <summary>
    /// Interface to be implemented by a complex type that raises notifications for complex property (complex type) changes
    /// </summary>
    public interface INotifyComplexPropertyChanging
    {
        /// <summary>
        /// Notification comes before the change, while the previous value can still be read.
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
