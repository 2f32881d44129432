/*
 * Tells whether a server answer's message carries data or an error.
 */
namespace Kernel {
    public enum MESSAGE_TYPE {
        ERROR,
        WITH_DATA
    }
}
