namespace intranet.core.Models.Portal;

/// <summary>
/// Plain holder of an Id and a Name for one role.
/// </summary>
public class MembershipRoleDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
