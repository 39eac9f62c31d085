/*
 * A portal user with Id, Name and the integer ids of their Rollen.
 */
namespace intranet.core.Models.Portal;

public class UserDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public List<int> Rollen { get; set; } = [];
}
