/*
 * Declares a write-only ParentForm property, which BaseTool and BaseCommand implement by storing
 * the value in m_ParentForm.
 */
namespace IXVOTEC.MSRP.BaseCommandAndTool
{
    public interface ILibManager
    {
        object ParentForm
        {
            set;
        }
    }
}
