/*
 * Chooses direction; ROLLBACK writes the opposite statement of ROLLOUT.
 */
namespace OraclePermissionGeneratorDataModel
{
    public enum ScriptType
    {
        ROLLOUT,
        ROLLBACK
    }
}
