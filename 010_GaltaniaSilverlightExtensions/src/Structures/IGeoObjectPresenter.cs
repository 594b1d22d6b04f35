using System.Collections.Generic;

namespace Galtania.Silverlight.Extensions.Structures
{
    /// <summary>
    /// A Presenter which may present geo objects on a map
    /// </summary>
    public interface IGeoObjectPresenter
    {

        /// <summary>
        /// Presents a collection of IGeoObjects on a map.
        /// The caller should not request the geo-position for the
        /// IGeoObjects.
        /// </summary>
        /// <param name="geoObjects">Geo Objects to be presented</param>
        void DisplayGeoObjectsOnMap(IEnumerable<IGeoObject> geoObjects);

    }
}
