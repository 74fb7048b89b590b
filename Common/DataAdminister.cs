/*
 * Declares DataAdminister as a public class in Common with no members.
 */
namespace Common
{
    public class DataAdminister
    {
    }
}
