/*
 * Plain data holder with just an Id and a Name.
 */
namespace Api.Core.Models.Stammdaten;

public class AbsenderVersand
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
