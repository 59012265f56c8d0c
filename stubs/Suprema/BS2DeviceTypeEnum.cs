// Stand-in for Suprema.BS2DeviceTypeEnum of the Suprema terminal SDK (outside code, not had here):
// a plain enum with the terminal types Device_Edit lists; the numbers are stored as Clocks.Terminal_Type.
namespace Suprema
{
    public enum BS2DeviceTypeEnum
    {
        UNKNOWN = 0,
        BIOENTRY_PLUS = 1,
        BIOENTRY_W,
        BIOLITE_NET,
        XPASS,
        XPASS_S2,
        SECURE_IO_2,
        DOOR_MODULE_20,
        BIOSTATION_2,
        BIOSTATION_A2,
        FACESTATION_2,
        IO_DEVICE,
        BIOSTATION_L2,
        BIOENTRY_W2,
        CORESTATION_40,
        OUTPUT_MODULE,
        INPUT_MODULE,
        BIOENTRY_P2,
        BIOLITE_N2,
        XPASS2,
        XPASS_S3,
        BIOENTRY_R2,
        XPASS_D2,
        DOOR_MODULE_21,
        XPASS_D2_KEYPAD,
        FACELITE,
        XPASS2_KEYPAD = 26,
    }
}
