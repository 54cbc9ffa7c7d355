/*
 * Exposes commands by forwarding Add to the command manager it was built with, after checking that
 * the manager is set and valid.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;

namespace RcLibraryClass
{
    class CommandCollectionClass : ObleTia.WelnoRex.Command.CommandCollection
    {
        protected CommandManagerClass commandMgr;

        public CommandCollectionClass(CommandManagerClass commandMgr)
        {
            this.commandMgr = commandMgr;
        }

        override public ObleTia.WelnoRex.Command.Command Add(string uniqueName, string name)
        {
            EnsureObject();
            return commandMgr.AddCommand(uniqueName, name);
        }

        public void EnsureObject()
        {
            // A null manager counts as disposed; otherwise the manager's own check decides.
            if (commandMgr == null) throw new System.ObjectDisposedException("");
            commandMgr.EnsureObject();
        }
    }
}
