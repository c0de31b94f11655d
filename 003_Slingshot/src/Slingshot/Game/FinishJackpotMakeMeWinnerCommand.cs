/*
 * REST command that adds a protobuf accept header to its request data, first creating the
 * dictionary when the base populate leaves it null. Execute only defers to the base command.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class FinishJackpotMakeMeWinnerCommand : RestServiceCommand
    {
        public FinishJackpotMakeMeWinnerCommand()
        {
            
        }
        
        protected override void populate () 
        {
            base.populate();
            
            if(_requestData == null)
            {
                _requestData = new Dictionary<string, object>();
            }
            
            populateRequestDataWithProtobufAcceptHeader();
        }
        
        public override void Execute ()
        {
            base.Execute ();
        }
    }
}
