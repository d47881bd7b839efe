/*
 * AudioCode's entry points (AudioCode.cs): the voice codec, over Debian's libopus, and the
 * PCM/float sample conversions. AudioCode_* take the AMR modes of AudioCodeMode (MR475 .. MR122,
 * 8000 Hz mono, 20 ms frames) and code at the mode's bit rate, frames of a fixed size as AMR's;
 * opus_* code 16000 Hz mono at the bit rate given. Both write one stream: a header (sample
 * count, sample rate, samples to skip at the decoder's start) and each 20 ms packet after its
 * length; trailing bytes past the last sample needed (a buffer sized by the bound) are ignored.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include <opus.h>

#define HEADER_SIZE 8
#define AMR_RATE 8000
#define OPUS_RATE 16000
#define MAX_FRAME (48000 / 50)

static const int s_amrBitrates[] = { 4750, 5150, 5900, 6700, 7400, 7950, 10200, 12200 };

/* What opus_encode_from_* coded last, handed out by opus_get_encode_data. */
static unsigned char *s_encoded;
static int s_encodedSize;

static void put16(unsigned char *p, unsigned v) { p[0] = (unsigned char)v; p[1] = (unsigned char)(v >> 8); }
static unsigned get16(const unsigned char *p) { return p[0] | (unsigned)p[1] << 8; }

static int amr_bitrate(int mode)
{
    return mode >= 0 && mode < (int)(sizeof s_amrBitrates / sizeof s_amrBitrates[0]) ? s_amrBitrates[mode] : 0;
}

/* Bytes of one frame at a fixed bit rate (at most), and the bound of a stream of count samples. */
static int fixed_packet_size(int bitrate) { return bitrate / 400 + 1; }
static unsigned stream_bound(unsigned count, int rate, int packet)
{
    unsigned frame = (unsigned)rate / 50;
    return HEADER_SIZE + ((count + frame - 1) / frame + 1) * (2 + packet);
}

/* Codes count samples (floats, or 16-bit PCM when pcm is set) into a new buffer; fixedPacket > 0
 * codes every frame at most that many bytes at a constant rate. Returns the size, -1 on failure. */
static int encode(const void *in, int pcm, int count, int rate, int bitrate, int fixedPacket, unsigned char **out)
{
    int err, lookahead = 0, frame = rate / 50, pos, size = HEADER_SIZE;
    int packetMax = fixedPacket > 0 ? fixedPacket : 1275;
    float buf[MAX_FRAME];
    OpusEncoder *enc;
    unsigned char *data;

    if (count < 0 || bitrate <= 0)
        return -1;
    enc = opus_encoder_create(rate, 1, OPUS_APPLICATION_VOIP, &err);
    if (err != OPUS_OK)
        return -1;
    opus_encoder_ctl(enc, OPUS_SET_BITRATE(bitrate < 500 ? 500 : bitrate));
    opus_encoder_ctl(enc, OPUS_SET_VBR(fixedPacket > 0 ? 0 : 1));
    opus_encoder_ctl(enc, OPUS_GET_LOOKAHEAD(&lookahead));
    data = malloc(stream_bound((unsigned)count, rate, packetMax));
    if (!data)
    {
        opus_encoder_destroy(enc);
        return -1;
    }
    data[0] = (unsigned char)count; data[1] = (unsigned char)(count >> 8);
    data[2] = (unsigned char)(count >> 16); data[3] = (unsigned char)(count >> 24);
    put16(data + 4, (unsigned)rate);
    put16(data + 6, (unsigned)lookahead);
    /* the decoder's output runs lookahead samples late: code that much more, then skip it */
    for (pos = 0; pos < count + lookahead; pos += frame)
    {
        int i, n;
        for (i = 0; i < frame; ++i)
        {
            int k = pos + i;
            buf[i] = k >= count ? 0.0f : pcm ? ((const short *)in)[k] / 32768.0f : ((const float *)in)[k];
        }
        n = opus_encode_float(enc, buf, frame, data + size + 2, packetMax);
        if (n <= 0)
        {
            free(data);
            opus_encoder_destroy(enc);
            return -1;
        }
        put16(data + size, (unsigned)n);
        size += 2 + n;
    }
    opus_encoder_destroy(enc);
    *out = data;
    return size;
}

/* The sample count of a stream, -1 when it is not one. */
static int decoded_count(const unsigned char *in, int inSize)
{
    long count;
    if (!in || inSize < HEADER_SIZE)
        return -1;
    count = in[0] | (long)in[1] << 8 | (long)in[2] << 16 | (long)in[3] << 24;
    return count >= 0 && count <= 0x7fffffff ? (int)count : -1;
}

static int decode(const unsigned char *in, int inSize, float *out, int outCount)
{
    int count = decoded_count(in, inSize), err, pos = HEADER_SIZE, done = 0, skip;
    int rate = get16(in + 4);
    float buf[MAX_FRAME * 6];
    OpusDecoder *dec;

    if (count < 0 || outCount < count)
        return 0;
    skip = (int)get16(in + 6);
    dec = opus_decoder_create(rate, 1, &err);
    if (err != OPUS_OK)
        return 0;
    while (done < count)
    {
        int len, n, i;
        if (pos + 2 > inSize || (len = (int)get16(in + pos)) == 0 || pos + 2 + len > inSize)
            break;
        n = opus_decode_float(dec, in + pos + 2, len, buf, MAX_FRAME * 6, 0);
        if (n < 0)
            break;
        for (i = 0; i < n && done < count; ++i)
        {
            if (skip > 0)
                --skip;
            else
                out[done++] = buf[i];
        }
        pos += 2 + len;
    }
    opus_decoder_destroy(dec);
    return done == count;
}

unsigned AudioCode_CalcCompressSize(const void *pDataIn, unsigned inDataSize, int mode)
{
    int bitrate = amr_bitrate(mode);
    return bitrate ? stream_bound(inDataSize, AMR_RATE, fixed_packet_size(bitrate)) : 0;
}

static int amr_compress(const void *in, int pcm, unsigned inDataSize, unsigned char *out, unsigned *outSize, int mode)
{
    int bitrate = amr_bitrate(mode), size;
    unsigned char *data;
    if (!bitrate || (size = encode(in, pcm, (int)inDataSize, AMR_RATE, bitrate, fixed_packet_size(bitrate), &data)) < 0)
        return 0;
    if ((unsigned)size > *outSize)
    {
        free(data);
        return 0;
    }
    memcpy(out, data, (size_t)size);
    *outSize = (unsigned)size;
    free(data);
    return 1;
}

/* inDataSize float samples from offsetOfByte. */
int AudioCode_Compress(const unsigned char *pDataIn, unsigned offsetOfByte, unsigned inDataSize, unsigned char *pBufferOut, unsigned *outSize, int mode)
{
    return amr_compress(pDataIn + offsetOfByte, 0, inDataSize, pBufferOut, outSize, mode);
}

/* inDataSize 16-bit samples from offsetOfByte. */
int AudioCode_Compress_PCM(const unsigned char *pDataIn, unsigned offsetOfByte, unsigned inDataSize, unsigned char *pBufferOut, unsigned *outSize, int mode)
{
    return amr_compress(pDataIn + offsetOfByte, 1, inDataSize, pBufferOut, outSize, mode);
}

unsigned AudioCode_CalcDecompressSize(const unsigned char *pDataIn, unsigned inDataSize)
{
    int count = decoded_count(pDataIn, (int)inDataSize);
    return count < 0 ? 0 : (unsigned)count;
}

/* outSize: the room in float samples, then the samples written. */
int AudioCode_Decompress(const unsigned char *pDataIn, unsigned inSize, float *pBufferOut, unsigned *outSize)
{
    if (!decode(pDataIn, (int)inSize, pBufferOut, (int)*outSize))
        return 0;
    *outSize = (unsigned)decoded_count(pDataIn, (int)inSize);
    return 1;
}

static int opus_encode_from(const unsigned char *in, int pcm, int inDataSize, int *outSize, int bitrate)
{
    free(s_encoded);
    s_encoded = NULL;
    s_encodedSize = encode(in, pcm, inDataSize, OPUS_RATE, bitrate, 0, &s_encoded);
    if (s_encodedSize < 0)
        s_encodedSize = 0;
    *outSize = s_encodedSize;
    return s_encoded != NULL;
}

/* inDataSize 16-bit samples from offsetOfByte, kept for opus_get_encode_data. */
int opus_encode_from_pcm(const unsigned char *pDataIn, int offsetOfByte, int inDataSize, int *outSize, int bitrate)
{
    return opus_encode_from(pDataIn + offsetOfByte, 1, inDataSize, outSize, bitrate);
}

/* inDataSize float samples from offsetOfByte, kept for opus_get_encode_data. */
int opus_encode_from_float(const unsigned char *pDataIn, int offsetOfByte, int inDataSize, int *outSize, int bitrate)
{
    return opus_encode_from(pDataIn + offsetOfByte, 0, inDataSize, outSize, bitrate);
}

/* Copies the last coded stream into the buffer given (at most inDataSize bytes). */
unsigned opus_get_encode_data(unsigned char *pDataIn, int inDataSize)
{
    int n = inDataSize < s_encodedSize ? inDataSize : s_encodedSize;
    if (n <= 0 || !pDataIn)
        return 0;
    memcpy(pDataIn, s_encoded, (size_t)n);
    return (unsigned)n;
}

int opus_get_decode_datasize(const unsigned char *pDataIn, int inDataSize)
{
    int count = decoded_count(pDataIn, inDataSize);
    return count < 0 ? 0 : count;
}

int opus_decode_to_float(const unsigned char *pDataIn, int inSize, float *pBufferOut, int outSize)
{
    return decode(pDataIn, inSize, pBufferOut, outSize);
}

/* inSize floats from offsetOfByte to 16-bit samples, clipped. */
int pcm_encode_from_float(const unsigned char *pDataIn, int offsetOfByte, int inSize, short *pBufferOut, int outSize)
{
    const float *in = (const float *)(pDataIn + offsetOfByte);
    int i;
    if (inSize > outSize)
        return 0;
    for (i = 0; i < inSize; ++i)
    {
        float s = in[i] * 32767.0f;
        pBufferOut[i] = (short)(s > 32767.0f ? 32767 : s < -32768.0f ? -32768 : lrintf(s));
    }
    return 1;
}

int float_decode_from_pcm(const short *pDataIn, int inSize, float *pBufferOut, int outSize)
{
    int i;
    if (inSize > outSize)
        return 0;
    for (i = 0; i < inSize; ++i)
        pBufferOut[i] = pDataIn[i] / 32768.0f;
    return 1;
}

/* A noise gate: each window of win milliseconds whose level is under a twentieth of the loudest
 * window's is silenced. */
void float_denoise(float *pDataIn, int len, int freq, int win)
{
    int n = (int)((long)freq * win / 1000), start, i;
    double loudest = 0;
    if (n < 1)
        n = 1;
    for (start = 0; start < len; start += n)
    {
        double sum = 0;
        for (i = start; i < len && i < start + n; ++i)
            sum += (double)pDataIn[i] * pDataIn[i];
        sum /= (i - start);
        if (sum > loudest)
            loudest = sum;
    }
    for (start = 0; start < len; start += n)
    {
        double sum = 0;
        for (i = start; i < len && i < start + n; ++i)
            sum += (double)pDataIn[i] * pDataIn[i];
        if (sum / (i - start) * 400 < loudest)
            memset(pDataIn + start, 0, sizeof(float) * (size_t)(i - start));
    }
}
