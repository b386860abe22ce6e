/*
 * Contract for items Merge can reconcile: an Id to match on and Changed to detect differences.
 */
namespace QuariLio.Common.Collections
{
    public interface IObservableObject<TClass, TKey>
    {
        TKey Id { get; set; }
        bool Changed(TClass other);
    }
}
