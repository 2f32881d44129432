/*
 * Where a minion stands on the field, as Minion.location carries it.
 */
namespace Kernel {
    public enum ENTITY_ON_FIELD_LOCATION_TYPE {
        deck,
        camp,
        portal
    }
}
