/*
 * Declares an empty class in the DAL.Classes.MyClass namespace that has no members.
 */
namespace DAL.Classes.MyClass
{
    public class GetAllVacation_Result
    {
    }
}
