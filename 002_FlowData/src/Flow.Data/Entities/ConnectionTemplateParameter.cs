/*
 * Entity for one name/value pair of a ConnectionTemplate; unlike the property entities it carries
 * no data type, label, read-only flag or order.
 */
namespace Flow.Data;

public class ConnectionTemplateParameter
{
    public int ConnectionTemplateParameterID { get; set; }

    public int ConnectionTemplateID { get; set; }

    public string Name { get; set; } = null!;

    public string Value { get; set; } = null!;

    public virtual ConnectionTemplate ConnectionTemplate { get; set; } = null!;
}
