/*
 * Lists rule groups and validates a subject against the first group whose Name matches exactly.
 */
using System.Collections.Generic;
using System.Linq;
using Brinofen.Common.Domain;

namespace Brinofen.BusinessObjects.BaseSystem.Rules
{
    public class RuleGroupCollection : List<RuleGroupBase>
    {
        public bool ValidateByName<T>(T subject, string name)
        {
            IValidator<T> validator = this.FirstOrDefault(g => g.Name == name) as IValidator<T>;
            // A name with no match, or a match that does not implement IValidator<T>, returns
            // true.
            return validator == null || validator.Validate(subject);
        }
    }
}
