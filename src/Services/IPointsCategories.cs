/*
 * Declares an empty internal class with no fields or methods.
 */
using LorraLia.Helpers;
using LorraLia.Interfaces;
using LorraLia.Models;

namespace LorraLia.Services
{
    class IPointsCategories
    {
    }
}
