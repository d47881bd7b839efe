/*
 * Voice mode values start at 0, while role values start at 1, so 0 is not a role.
 */
namespace gcloud_voice
{
	public enum GCloudVoiceMode
	{
		RealTime = 0,
		Messages,
        Translation,
	};

	public enum GCloudVoiceRole
	{
		ANCHOR = 1,
		AUDIENCE = 2,
	};
}
