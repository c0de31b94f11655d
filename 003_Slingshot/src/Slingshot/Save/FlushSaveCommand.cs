/*
 * A command that pushes pending local save changes through the injected save service.
 */
using strange.extensions.command.impl;
using Slingshot.Core;

namespace Slingshot.Save
{
    public class FlushSaveCommand : Command
    {
        //Services
        [Inject]
        public SaveService _saveService { get; set; }

        public override void Execute()
		{
			_saveService.flushLocalChanges();
        }
    }
}
