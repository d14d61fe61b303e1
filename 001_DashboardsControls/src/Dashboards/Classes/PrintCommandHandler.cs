/*
 * Takes over the print commands of a DevExpress print preview and sends them to the keeper's
 * ModifiedCopy instead of the displayed document.
 */
using DevExpress.XtraPrinting;

namespace Dashboards.Classes
{
    /// <summary>
    /// Prints the copy built for output (forPreview false) instead of the on-screen rendering.
    /// </summary>
    public class PrintCommandHandler : ICommandHandler
    {
        private readonly DocumentKeeper _keeper;

        public PrintCommandHandler(DocumentKeeper keeper)
        {
            _keeper = keeper;
        }

        public virtual void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled)
        {
            // Any other command returns with handled left unchanged, so the default handling still
            // applies to it.
            if (!CanHandleCommand(command, printControl))
                return;

            if (command == PrintingSystemCommand.PrintDirect)
                _keeper.ModifiedCopy.PrintingSystem.Print();
            else
                _keeper.ModifiedCopy.PrintingSystem.PrintDlg();

            // Setting handled keeps the preview from also printing its own document.
            handled = true;
        }

        public virtual bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl)
        {
            return command == PrintingSystemCommand.Print || command == PrintingSystemCommand.PrintDirect;
        }
    }
}
