/*
 * Contract for a check that reports whether a subject of type T passes.
 */
namespace Brinofen.Common.Domain
{
    public interface IValidator<T>
    {
        bool Validate(T subject);
    }
}
