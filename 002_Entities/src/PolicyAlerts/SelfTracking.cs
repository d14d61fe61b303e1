using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;

namespace Entities.PolicyAlerts
{
    #region Inner Classes

    /// <summary>
    /// Enumeration for the various states in which an object can exist
    /// </summary>
    [Flags]
    public enum ObjectState
    {
        /// <summary>
        /// Same values as the other ObjectState enums; each namespace declares its own copy, so a
        /// change here has to be repeated in the others.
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
        /// Raised before the complex value is replaced, so the old value is still there to record.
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
