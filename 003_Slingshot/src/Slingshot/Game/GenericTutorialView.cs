/*
 * A tutorial dialog whose title and body come from one text key. The key is stored before the base
 * tutorial setup, and at initialization it is suffixed with "_title" and "_body" for the two text
 * views.
 */
namespace Slingshot.Game
{
    public class GenericTutorialView : TutorialView
    {
        [Asset(parent = "element", name = "txtTitle")]
        public Display.TextView title;
        
        [Asset(parent = "element", name = "txtSubText")]
        public Display.TextView body;

        private string _tutorialText = null;
        
        public GenericTutorialView()
        {
        }
        
        public void setupGenericTutorialView(string library = null, string name = null, string text = null, string navigation = null, 
                                             string ftueEvent = null, bool hideContinueBtn = false, bool backButtonClosableDialog = true)
        {
			_tutorialText = text;

			setupTutorial(library, name, navigation, ftueEvent, hideContinueBtn, backButtonClosableDialog);
        }

		protected override void onInitialize()
		{
			base.onInitialize();
			
			// A null key leaves just the suffixes, because string concatenation treats null as
			// empty.
			title.text = _tutorialText + "_title";
			body.text = _tutorialText + "_body";
		}
    }
}
