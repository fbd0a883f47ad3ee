// Stand-in for the feedback-mail helper: opens a mail through Application.OpenURL. No address is
// known, so the mail names a subject and no recipient.
using UnityEngine;

public static class AGameUtils
{
	public static void SendFeedbackMail ()
	{
		Application.OpenURL ("mailto:?subject=Feedback");
	}
}
