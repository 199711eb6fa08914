/*
 * Declares four parameterless void operations that an implementing form must provide.
 */
namespace CYTELIO
{
    public interface Interface_db_form
    {
        void adding();
        void edit();
        void saving();
        void del();
    }
}
