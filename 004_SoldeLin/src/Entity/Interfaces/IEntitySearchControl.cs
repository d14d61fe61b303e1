/*
 * Entity search contract: search by text, select by UID, and set the control that gets focus
 * first.
 */
using System;
using System.Windows.Forms;

namespace SoldeLin.Entity.Interfaces
{
	public interface IEntitySearchControl
	{
		// Methods

		void Search(string value);
        void SetByUID(Guid uid);

        // Properties

        Control FirstToFocus { get; set; }
	}
}
