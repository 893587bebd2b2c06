using System.Collections.Generic;

namespace EntityServices.Filtering
{
    /// <summary>
    /// The speed menus offered for a workstation, set by the calling program.
    /// </summary>
    public static class SpeedMenuFilterService
    {
        private static List<FilterTypeBase> _speedMenus;

        public static void SetSpeedMenus(List<FilterTypeBase> speedMenus)
        {
            _speedMenus = speedMenus;
        }

        public static List<FilterTypeBase> GetSpeedMenus()
        {
            if (_speedMenus == null)
                _speedMenus = new List<FilterTypeBase>();
            return _speedMenus;
        }
    }
}
