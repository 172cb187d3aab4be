/*
 * A job category; filtering and de-duplication compare only its Id.
 */
namespace PrinoTor.NorteVik.Model;

public class Category
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
}
