using System.Collections.Generic;
using FileViewer.Filters;

namespace FileViewer.Models
{
    /// <summary>
    /// Defines the properties and methods associated with performing filtering.
    /// </summary>
    interface IFilterModel
    {
        /// <summary>
        /// Available filters for use
        /// </summary>
        List<Filter> FiltersAvailable{get;set;}
        
        /// <summary>
        /// Maximum pass band ripple for NEV files
        /// </summary>
        double MaximumPassbandRipple{get;}
        
        /// <summary>
        /// Minimum stop band attenuation for NEV files
        /// </summary>
        double MinimumStopBandAttenuationDb{get;}
        
        /// <summary>
        /// Sampling frequency
        /// </summary>
        // ReSharper disable once IdentifierTypo
        float Frequency{get;set;}
        
        /// <summary>
        /// Collection of filters to implement. 
        /// </summary>
        Filter[] FiltersToApply{get;set;}
    }
}
