/*
 * Action name whose conditions ShellForm asks before letting itself close.
 */
namespace LansaNia.Infrastructure.Interface
{
    public static class SmartClientApplicationActionNames
    {
        public const string FormClosing = "FormClosing";
    }
}
