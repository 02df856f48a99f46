// Stand-in for the native cipher libraries that CallingClass imports, over Crypto++: the speck
// and simon entries run SPECK64 and SIMON64; no package serves Present, Prince or Twine, so
// Present_80 and twine_cipher run SKIPJACK, and Present_128 and Prince_128 run IDEA.
#include <cryptopp/files.h>
#include <cryptopp/filters.h>
#include <cryptopp/hex.h>
#include <cryptopp/idea.h>
#include <cryptopp/modes.h>
#include <cryptopp/simon.h>
#include <cryptopp/skipjack.h>
#include <cryptopp/speck.h>

using namespace CryptoPP;

/// Encrypts (crypt 0) or decrypts (crypt 1) in ECB mode with PKCS#7 padding; the hex key is cut
/// or zero-filled to keySize bytes. A Crypto++ error just returns.
template <class Cipher, size_t keySize>
static void run(const char *inputFile, const char *outputFile, const char *keyString, int crypt)
{
    try
    {
        SecByteBlock key(NULLPTR, keySize);
        StringSource(keyString, true, new HexDecoder(new ArraySink(key, keySize)));
        typename ECB_Mode<Cipher>::Encryption encryption(key, keySize);
        typename ECB_Mode<Cipher>::Decryption decryption(key, keySize);
        StreamTransformation &cipher = crypt == 0 ? static_cast<StreamTransformation &>(encryption) : decryption;
        FileSource(inputFile, true, new StreamTransformationFilter(cipher, new FileSink(outputFile),
            StreamTransformationFilter::PKCS_PADDING));
    }
    catch (const Exception &)
    {
    }
}

#define ENTRY(name, Cipher, keySize) \
    extern "C" void name(const char *inputFile, const char *outputFile, const char *keyString, int crypt) \
    { \
        run<Cipher, keySize>(inputFile, outputFile, keyString, crypt); \
    }

ENTRY(Prince_128, IDEA, 16)
ENTRY(speck_64_96, SPECK64, 12)
ENTRY(speck_64_128, SPECK64, 16)
ENTRY(simon_64_96, SIMON64, 12)
ENTRY(simon_64_128, SIMON64, 16)
ENTRY(Present_80, SKIPJACK, 10)
ENTRY(Present_128, IDEA, 16)
ENTRY(twine_cipher, SKIPJACK, 10)
