/*
 * Holds a fixed table of thirty cities, each with a name, five image names and a number, and maps
 * a player level to one of those image names. The static list city is built once with the class,
 * and getCityImage reads it by position. Levels 1–15 step through the first city's first three
 * images in blocks of five. From level 16 on, each later city covers fifty levels, ten per image.
 */
using UnityEngine;
using System.Collections.Generic;

public class CityList
{
    public class City
    {
        public string city_name;
        /// <summary>
        /// Always five slots, filled in order by the constructor. For the first entry getCityImage
        /// reads only slots 0–2, so its "0" entries are never returned.
        /// </summary>
        public string[] city_images = new string[5];
        public int city_no;

        public City(string _city_name, string _city_image_name_1, string _city_image_name_2, string _city_image_name_3, string _city_image_name_4, string _city_image_name_5, int _city_no)
        {
            city_name = _city_name;

            city_images [0] = _city_image_name_1;
            city_images [1] = _city_image_name_2;
            city_images [2] = _city_image_name_3;
            city_images [3] = _city_image_name_4;
            city_images [4] = _city_image_name_5;

            city_no = _city_no;


        }
    }

    /// <summary>
    /// Order matters: getCityImage picks entries by position, not by city_no. Index 0 serves the
    /// opening levels, and index k+1 serves the k-th fifty-level block after level 15. With 30
    /// entries the last usable block ends at level 1465. Higher levels index past the list and
    /// throw ArgumentOutOfRangeException.
    /// </summary>
    public static readonly List<City> city = new List<City>() {
        new City ("BALI", "bali1", "bali2", "bali3", "0", "0", 1),
        new City ("AMSTERDAM", "amsterdam1", "amsterdam2", "amsterdam3", "amsterdam4", "amsterdam5", 2),
        new City ("HAMBURG", "hamburg1", "hamburg2", "hamburg3", "hamburg4", "hamburg5", 3),
        new City ("RIO DE JANEIRO", "rio1", "rio2", "rio3", "rio4", "rio5", 4),
        new City ("SOCHI", "sochi1", "sochi2", "sochi3", "sochi4", "sochi5", 5),
        new City ("BARCELONA", "barcelona1", "barcelona2", "barcelona3", "barcelona4", "barcelona5", 6),
        new City ("İSTANBUL", "istanbul1", "istanbul2", "istanbul3", "istanbul4", "istanbul5", 7),
        new City ("KYOTO", "kyoto1", "kyoto2", "kyoto3", "kyoto4", "kyoto5", 8),
        new City ("BORDEUX", "bordo1", "bordo2", "bordo3", "bordo4", "bordo5", 9),
        new City ("FLORENCE", "florence1", "florence2", "florence3", "florence4", "florence5", 10),
        new City ("HONOLULU", "honolulu1", "honolulu2", "honolulu3" ,"honolulu4", "honolulu5" ,11 ),
        new City ("LISBON", "lisbon1", "lisbon2","lisbon3", "lisbon4", "lisbon5", 12),
        new City ("CAPE TOWN", "capetown1", "capetown2", "capetown3", "capetown4", "capetown5", 13),
        new City ("SYDNEY", "sydney1", "sydney2", "sydney3", "sydney4", "sydney5", 14),
        new City ("HAVANA", "havana1", "havana2", "havana3","havana4", "havana5", 15 ),
        new City ("VANCOUVER", "vancouver1" ,"vancouver2" ,"vancouver3" ,  "vancouver4" , "vancouver5", 16),
        new City ("BANGKOK", "bangkok1", "bangkok2" ,"bangkok3", "bangkok4", "bangkok5", 17),
        new City ("PARIS", "paris1", "paris2", "paris3", "paris4", "paris5", 18),
        new City ("BUDAPEST", "budapest1", "budapest2", "budapest3" ,  "budapest4", "budapest5", 19),
        new City ("PRAGUE" , "prague1", "prague2", "prague3", "prague4", "prague5", 20),
        new City ("MOSCOW", "moscow1" ,"moscow2", "moscow3" ,  "moscow4", "moscow5", 21),
        new City ("SANTORINI" , "santorini1" , "santorini2", "santorini3","santorini4", "santorini5", 22),
        new City ("DUBAI", "dubai1" , "dubai2", "dubai3" , "dubai4" , "dubai5" , 23),
        new City ("TORONTO", "toronto1", "toronto2", "toronto3", "toronto4", "toronto5" , 24),
        new City ("VIENNA" , "vienna1" , "vienna2", "vienna3" , "vienna4" , "vienna5" , 25),
        new City ("ROME" , "rome1", "rome2" , "rome3" , "rome4", "rome5" , 26 ),
        new City ("MADRID", "madrid1", "madrid2" , "madrid3" , "madrid4" , "madrid5" , 27),
        new City ("MALDIVES" , "maldives1" , "maldives2" , "maldives3" ,  "maldives4", "maldives5" , 28),
        new City ("BEIJING", "beijing1" , "beijing2" , "beijing3" , "beijing4" , "beijing5" ,29 ),
        new City ("STOCKHOLM" ,"stockholm1" , "stockholm2" , "stockholm3", "stockholm4" ,"stockholm5", 30 )
    };

    /// <summary>
    /// Returns an image name, not a loaded asset. The later branches compare the level with the
    /// block start (CityIndex*50 + 16) plus 10, 20, 30, 40 and 50.
    /// </summary>
    public static string getCityImage(int userlevelno)
    {
        string cityimage = "";
        // Zero-based fifty-level block counted from level 16, using integer division. Example:
        // level 123 gives 107/50 = 2, lies 7 levels into its block and gets
        // city[3].city_images[0]. For levels under 16 the value is computed but the branch taken
        // does not use it.
        int CityIndex = (userlevelno - 16) / 50;

        // Levels below 6, including zero and negatives, take the first image; 6–10 and 11–15 take
        // the next two.
        if (userlevelno < 6)
            cityimage = city [0].city_images [0];
        else if (userlevelno < 11)
            cityimage = city [0].city_images [1];
        else if (userlevelno < 16)
            cityimage = city [0].city_images [2];
        else if (userlevelno < (CityIndex * 50) + 16 + 10)
            cityimage = city [CityIndex + 1].city_images [0];
        else if (userlevelno < (CityIndex * 50) + 16 + 20)
            cityimage = city [CityIndex + 1].city_images [1];
        else if (userlevelno < (CityIndex * 50) + 16 + 30)
            cityimage = city [CityIndex + 1].city_images [2];
        else if (userlevelno < (CityIndex * 50) + 16 + 40)
            cityimage = city [CityIndex + 1].city_images [3];
        else if (userlevelno < (CityIndex * 50) + 16 + 50)
            cityimage = city [CityIndex + 1].city_images [4];

        return cityimage;
    }
}
