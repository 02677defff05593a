/*
 * Maps an Odv type string to an integer code by exact, case-sensitive match. The types stop,
 * any_stop and bus_point give 1; address, buildingname, crossing, singlehouse and street give 2;
 * poi, any_poi, poi_area and poi_point give 4; coord, current_position, loc and locator give 8.
 * Every other listed type, any unlisted string and a null Type give 0.
 */
using Com.Evletro.Common.Efa.Basic;
using System;

namespace Evletro.InfoCenter.Util
{
    public class OdvTypeHelper
    {
        public static int GetOdvType(Odv odv)
        {
            switch (odv.Type)
            {
                case "address":
                    return 2;
                case "any":
                    return 0;
                case "any_poi":
                    return 4;
                case "any_stop":
                    return 1;
                case "buildingname":
                    return 2;
                case "bus_point":
                    return 1;
                case "contact":
                    return 0;
                case "coord":
                    return 8;
                case "crossing":
                    return 2;
                case "current_position":
                    return 8;
                case "loc":
                    return 8;
                case "locator":
                    return 8;
                case "poi":
                    return 4;
                case "poi_area":
                    return 4;
                case "poi_point":
                    return 4;
                case "postcode":
                    return 0;
                case "singlehouse":
                    return 2;
                case "stop":
                    return 1;
                case "street":
                    return 2;
                case "trip":
                    return 0;
                case "header":
                    return 0;
                case "globalid":
                    return 0;
                case "park_and_ride":
                    return 0;
                case "bike_and_ride":
                    return 0;
                case "parking":
                    return 0;
                case "charging_station":
                    return 0;
            }
            // Reached for any unlisted string, including a differently cased one such as "Stop".
            return 0;
        }
    }
}
