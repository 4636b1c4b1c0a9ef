// TEMPORARY (issue 9): minimal stand-in for issue 6's rule service so the export queue compiles on its own.
// The lead deletes this file when issue 6 is merged.
using System.Collections.Generic;
using Brinofen.BusinessObjects;
using Brinofen.BusinessObjects.BaseSystem.Rules;
using Brinofen.Services.Interfaces;

namespace Brinofen.BusinessObjects.BaseSystem.Rules
{
    public enum RuleModule
    {
        Exports
    }

    public class ValidationResult
    {
        public enum ResultType
        {
            Error
        }

        public ValidationResult()
        {
        }

        public ValidationResult(ResultType type, string message)
        {
            Type = type;
            Message = message;
        }

        public ResultType Type { get; set; }

        public string Message { get; set; }

        public string GetLogMessage()
        {
            return Message;
        }
    }
}

namespace Brinofen.Services.Interfaces
{
    public interface IRuleService
    {
        IRuleService LoadByEntityId(RuleModule module, long entityId);

        void ValidateByName(XSLTExportTask subject, string name);
    }
}

namespace Brinofen.Services
{
    public class RuleService : IRuleService
    {
        public IRuleService LoadByEntityId(RuleModule module, long entityId)
        {
            return this;
        }

        public void ValidateByName(XSLTExportTask subject, string name)
        {
        }
    }
}
