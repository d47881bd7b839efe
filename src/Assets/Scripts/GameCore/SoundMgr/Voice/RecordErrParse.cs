//--------------  gcloud voice 接口错误码
namespace gcloud_voice
{
    // TGCloudVoiceError
    public enum GCloudVoiceErr
    {
        GCLOUD_VOICE_SUCC = 0,
        GCLOUD_VOICE_PARAM_NULL = 0x1001,				// params send to sdk is null
        GCLOUD_VOICE_NEED_SETAPPINFO = 0x1002,				// APPInfo has not been set
        GCLOUD_VOICE_INIT_ERR = 0x1003,				// Init voice engine error
        GCLOUD_VOICE_RECORDING_ERR = 0x1004,
        GCLOUD_VOICE_POLL_BUFF_ERR = 0x1005,				// buf to Poll voice/message is not enough
        GCLOUD_VOICE_MODE_STATE_ERR = 0x1006,				// classmode and state not match
        GCLOUD_VOICE_PARAM_INVALID = 0x1007,				// params or a param is invalid
        GCLOUD_VOICE_OPENFILE_ERR = 0x1008,				// to save recored voice, file can not be opened
        GCLOUD_VOICE_NEED_INIT = 0x1009,				// need to init SDK first
        GCLOUD_VOICE_ENGINE_ERR = 0x100A,				// parse poll voice/message failed
        GCLOUD_VOICE_POLL_MSG_PARSE_ERR = 0x100B,				// Poll message or voice failed
        GCLOUD_VOICE_POLL_MSG_NO = 0x100C,				// No message or voice to poll

        GCLOUD_VOICE_REALTIME_STATE_ERR = 0x2001,				// interface called not match realtime voice's state
        GCLOUD_VOICE_JOIN_ERR = 0x2002,				// join room or change room failed
        GCLOUD_VOICE_QUIT_ROOMNAME_ERR = 0x2003,				// quit room failed, reason: roomname
        GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR = 0x2004,				// open mic failed, reason: not anchor

        GCLOUD_VOICE_AUTHKEY_ERR = 0x3001,				// authkey is empty or invalid
        GCLOUD_VOICE_PATH_ACCESS_ERR = 0x3002,				// file read/write failed
        GCLOUD_VOICE_PERMISSION_MIC_ERR = 0x3003,				// permission failed, mic not ready
        GCLOUD_VOICE_NEED_AUTHKEY = 0x3004,				// Not set Authkey

        GCLOUD_VOICE_UPLOAD_ERR = 0x3005,				// upload voice file failed
        GCLOUD_VOICE_HTTP_BUSY = 0x3006,				// client is busy
        GCLOUD_VOICE_DOWNLOAD_ERR = 0x3007,				// failed to download voice file from server
        GCLOUD_VOICE_SPEAKER_ERR = 0x3008,				// could not open speaker

        GCLOUD_VOICE_TVE_PLAYSOUND_ERR = 0x3009,				// sdk play voice disabled, setting by server

        GCLOUD_VOICE_INTERNAL_TVE_ERR = 0x5001,				// sdk engine internal error
        GCLOUD_VOICE_INTERNAL_VISIT_ERR = 0x5002,				// sdk invoke server failed
        GCLOUD_VOICE_INTERNAL_USED = 0x5003,                // can not switch net mode in useing 
    };

	
} // namespace gcloud_voice
