// Stand-in for CardsView's namespaces PanCardView.Processors and PanCardView.Extensions, which the project only imports.
namespace PanCardView.Processors
{
    /// <summary>Animates the cards when they move; nothing of it is called by the project.</summary>
    public interface ICardProcessor
    {
    }
}

namespace PanCardView.Extensions
{
    /// <summary>Helpers of CardsView; nothing of them is called by the project.</summary>
    public static class CardsViewExtensions
    {
    }
}
