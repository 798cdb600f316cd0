/// <summary>
/// Maps integer tag numbers to name strings: the constructor fills this Hashtable, keying each
/// entry by a boxed Int32 whose value comes from ResourceStrings.GetString. Lookups use the
/// inherited indexer, which returns null for a number that was never added. A key must be an int,
/// because a boxed long, short or uint with the same value is unequal under Hashtable's key
/// comparison and finds nothing. Hashtable keeps no insertion order, so the grouping below only
/// aids reading, and enumeration does not follow it.
/// </summary>
public sealed class TagNameTable : System.Collections.Hashtable
{
    /// <summary>
    /// Each new instance repeats every GetString call below. Hashtable.Add throws ArgumentException
    /// for a key already present, unlike indexer assignment, which overwrites. Duplicating any
    /// number here would therefore make every construction fail, so check the whole list before
    /// adding an entry.
    /// </summary>
    public TagNameTable() 
    {
		 #region Members

     // Each value is the string GetString returns while the table is built, and later changes
     // inside ResourceStrings do not reach an existing table. These first two keys sit apart from
     // the keys near them in value, such as 34675 and 34850 further down, but where an entry is
     // written changes nothing for lookup.
     this.Add( 34665, ResourceStrings.GetString( -959919581 ) ); 
 this.Add( 34853, ResourceStrings.GetString( -959919564 ) ); 
 // Keys from 254 to 342 have gaps: 260, 261, 267, 268, 275, 276, 294, 295, 298 to 300, 302 to 304,
 // 307 to 314, 326 to 331 and 335 are never added, so looking any of them up returns null.
 this.Add( 254, ResourceStrings.GetString( -959919610 ) );
 this.Add( 255, ResourceStrings.GetString( -959919585 ) );
 this.Add( 256, ResourceStrings.GetString( -959919508 ) );
 this.Add( 257, ResourceStrings.GetString( -959919494 ) );
 this.Add( 258, ResourceStrings.GetString( -959919529 ) ); 
 this.Add( 259, ResourceStrings.GetString( -959919455 ) );
 this.Add( 262, ResourceStrings.GetString( -959919425 ) );
 this.Add( 263, ResourceStrings.GetString( -959919466 ) );
 this.Add( 264, ResourceStrings.GetString( -959919391 ) );
 this.Add( 265, ResourceStrings.GetString( -959919376 ) );
 this.Add( 266, ResourceStrings.GetString( -959919410 ) );
 this.Add( 269, ResourceStrings.GetString( -959919395 ) );
 this.Add( 270, ResourceStrings.GetString( -959919319 ) );
 this.Add( 271, ResourceStrings.GetString( -959919359 ) );
 this.Add( 272, ResourceStrings.GetString( -959919344 ) );
 this.Add( 273, ResourceStrings.GetString( -959919250 ) );
 this.Add( 274, ResourceStrings.GetString( -959919238 ) );
 this.Add( 277, ResourceStrings.GetString( -959919288 ) );
 this.Add( 278, ResourceStrings.GetString( -959919199 ) );
 this.Add( 279, ResourceStrings.GetString( -959919172 ) );
 this.Add( 280, ResourceStrings.GetString( -959919212 ) );
 this.Add( 281, ResourceStrings.GetString( -959919123 ) );
 this.Add( 282, ResourceStrings.GetString( -959919162 ) );
 this.Add( 283, ResourceStrings.GetString( -959919149 ) );
 this.Add( 284, ResourceStrings.GetString( -959920096 ) );
 this.Add( 285, ResourceStrings.GetString( -959920068 ) );
 this.Add( 286, ResourceStrings.GetString( -959920116 ) );
 this.Add( 287, ResourceStrings.GetString( -959920101 ) );
 this.Add( 288, ResourceStrings.GetString( -959920022 ) );
 this.Add( 289, ResourceStrings.GetString( -959920008 ) );
 this.Add( 290, ResourceStrings.GetString( -959920047 ) );
 this.Add( 291, ResourceStrings.GetString( -959919960 ) );
 this.Add( 292, ResourceStrings.GetString( -959919986 ) );
 this.Add( 293, ResourceStrings.GetString( -959919970 ) );
 this.Add( 296, ResourceStrings.GetString( -959919890 ) );
 this.Add( 297, ResourceStrings.GetString( -959919880 ) );
 this.Add( 301, ResourceStrings.GetString( -959919914 ) );
 this.Add( 305, ResourceStrings.GetString( -959919827 ) );
 this.Add( 306, ResourceStrings.GetString( -959919815 ) );
 this.Add( 315, ResourceStrings.GetString( -959919863 ) );
 this.Add( 316, ResourceStrings.GetString( -959919844 ) );
 this.Add( 317, ResourceStrings.GetString( -959919768 ) );
 this.Add( 318, ResourceStrings.GetString( -959919752 ) );
 this.Add( 319, ResourceStrings.GetString( -959919786 ) );
 this.Add( 320, ResourceStrings.GetString( -959919703 ) );
 this.Add( 321, ResourceStrings.GetString( -959919686 ) );
 this.Add( 322, ResourceStrings.GetString( -959919723 ) );
 this.Add( 323, ResourceStrings.GetString( -959919644 ) );
 this.Add( 324, ResourceStrings.GetString( -959919630 ) );
 this.Add( 325, ResourceStrings.GetString( -959919680 ) );
 this.Add( 332, ResourceStrings.GetString( -959919654 ) );
 this.Add( 333, ResourceStrings.GetString( -959918547 ) );
 this.Add( 334, ResourceStrings.GetString( -959918531 ) );
 this.Add( 336, ResourceStrings.GetString( -959918584 ) );
 this.Add( 337, ResourceStrings.GetString( -959918568 ) );
 this.Add( 338, ResourceStrings.GetString( -959918477 ) );
 this.Add( 339, ResourceStrings.GetString( -959918513 ) );
 this.Add( 340, ResourceStrings.GetString( -959918501 ) );
 this.Add( 341, ResourceStrings.GetString( -959918414 ) );
 // 342 ends the run that began at 254, and nothing from 343 to 511 is present.
 this.Add( 342, ResourceStrings.GetString( -959918455 ) );

 // This run covers 512 to 521 except 516, which is absent.
 this.Add( 512, ResourceStrings.GetString( -959918364 ) );
 this.Add( 513, ResourceStrings.GetString( -959918348 ) );
 this.Add( 514, ResourceStrings.GetString( -959918387 ) );
 this.Add( 515, ResourceStrings.GetString( -959918298 ) );
 this.Add( 517, ResourceStrings.GetString( -959918277 ) );
 this.Add( 518, ResourceStrings.GetString( -959918307 ) );
 this.Add( 519, ResourceStrings.GetString( -959918222 ) );
 this.Add( 520, ResourceStrings.GetString( -959918257 ) );
 this.Add( 521, ResourceStrings.GetString( -959918245 ) );

 // This run holds 529 to 532, then 34675, 769 to 771, 800 and 33432, out of numeric order, which
 // has no effect on lookup.
 this.Add( 529, ResourceStrings.GetString( -959918153 ) );
 this.Add( 530, ResourceStrings.GetString( -959918194 ) );
 this.Add( 531, ResourceStrings.GetString( -959918106 ) );
 this.Add( 532, ResourceStrings.GetString( -959918082 ) );
 this.Add( 34675, ResourceStrings.GetString( -959918136 ) );
 this.Add( 769, ResourceStrings.GetString( -959919066 ) );
 this.Add( 770, ResourceStrings.GetString( -959919062 ) );
 this.Add( 771, ResourceStrings.GetString( -959919091 ) );
 this.Add( 800, ResourceStrings.GetString( -959919006 ) );
 // After 33432 the keys drop back to 20481, so list position is no guide to the value of
 // neighbouring keys.
 this.Add( 33432, ResourceStrings.GetString( -959918992 ) );

 // This is an unbroken run from 20481 to 20507.
 this.Add( 20481, ResourceStrings.GetString( -959919040 ) );
 this.Add( 20482, ResourceStrings.GetString( -959919016 ) );
 this.Add( 20483, ResourceStrings.GetString( -959918928 ) );
 this.Add( 20484, ResourceStrings.GetString( -959918958 ) );
 this.Add( 20485, ResourceStrings.GetString( -959918860 ) );
 this.Add( 20486, ResourceStrings.GetString( -959918910 ) );
 this.Add( 20487, ResourceStrings.GetString( -959918888 ) );
 this.Add( 20488, ResourceStrings.GetString( -959918799 ) );
 this.Add( 20489, ResourceStrings.GetString( -959918829 ) );
 this.Add( 20490, ResourceStrings.GetString( -959918721 ) );
 this.Add( 20491, ResourceStrings.GetString( -959918772 ) );
 this.Add( 20492, ResourceStrings.GetString( -959918683 ) );
 this.Add( 20493, ResourceStrings.GetString( -959918657 ) );
 this.Add( 20494, ResourceStrings.GetString( -959918710 ) );
 this.Add( 20495, ResourceStrings.GetString( -959918618 ) );
 this.Add( 20496, ResourceStrings.GetString( -959918608 ) );
 this.Add( 20497, ResourceStrings.GetString( -959918643 ) );
 this.Add( 20498, ResourceStrings.GetString( -959918627 ) );
 this.Add( 20499, ResourceStrings.GetString( -959921610 ) );
 this.Add( 20500, ResourceStrings.GetString( -959921664 ) );
 this.Add( 20501, ResourceStrings.GetString( -959921639 ) );
 this.Add( 20502, ResourceStrings.GetString( -959921538 ) );
 this.Add( 20503, ResourceStrings.GetString( -959921577 ) );
 this.Add( 20504, ResourceStrings.GetString( -959921490 ) );
 this.Add( 20505, ResourceStrings.GetString( -959921479 ) );
 this.Add( 20506, ResourceStrings.GetString( -959921510 ) );
 this.Add( 20507, ResourceStrings.GetString( -959921412 ) );

 // This is an unbroken run from 20512 to 20539, and 20508 to 20511, which fall between the two
 // runs, are absent.
 this.Add( 20512, ResourceStrings.GetString( -959921449 ) );
 this.Add( 20513, ResourceStrings.GetString( -959921364 ) );
 this.Add( 20514, ResourceStrings.GetString( -959921408 ) );
 this.Add( 20515, ResourceStrings.GetString( -959921310 ) );
 this.Add( 20516, ResourceStrings.GetString( -959921338 ) );
 this.Add( 20517, ResourceStrings.GetString( -959921244 ) );
 this.Add( 20518, ResourceStrings.GetString( -959921277 ) );
 this.Add( 20519, ResourceStrings.GetString( -959921255 ) );
 this.Add( 20520, ResourceStrings.GetString( -959921154 ) );
 this.Add( 20521, ResourceStrings.GetString( -959921199 ) );
 this.Add( 20522, ResourceStrings.GetString( -959922123 ) );
 this.Add( 20523, ResourceStrings.GetString( -959922155 ) );
 this.Add( 20524, ResourceStrings.GetString( -959922072 ) );
 this.Add( 20525, ResourceStrings.GetString( -959922104 ) );
 this.Add( 20526, ResourceStrings.GetString( -959922004 ) );
 this.Add( 20527, ResourceStrings.GetString( -959922048 ) );
 this.Add( 20528, ResourceStrings.GetString( -959921949 ) );
 this.Add( 20529, ResourceStrings.GetString( -959921980 ) );
 this.Add( 20530, ResourceStrings.GetString( -959921885 ) );
 this.Add( 20531, ResourceStrings.GetString( -959921914 ) );
 this.Add( 20532, ResourceStrings.GetString( -959921891 ) );
 this.Add( 20533, ResourceStrings.GetString( -959921802 ) );
 this.Add( 20534, ResourceStrings.GetString( -959921845 ) );
 this.Add( 20535, ResourceStrings.GetString( -959921739 ) );
 this.Add( 20536, ResourceStrings.GetString( -959921773 ) );
 this.Add( 20537, ResourceStrings.GetString( -959921678 ) );
 this.Add( 20538, ResourceStrings.GetString( -959921711 ) );
 this.Add( 20539, ResourceStrings.GetString( -959920589 ) );

 // Short runs follow: 20624 and 20625, 20736 and 20737, then 20752 to 20755, each separated by
 // numbers that are not present.
 this.Add( 20624, ResourceStrings.GetString( -959920631 ) );
 this.Add( 20625, ResourceStrings.GetString( -959920541 ) );

 this.Add( 20736, ResourceStrings.GetString( -959920517 ) );
 this.Add( 20737, ResourceStrings.GetString( -959920567 ) );

 this.Add( 20752, ResourceStrings.GetString( -959920552 ) );
 this.Add( 20753, ResourceStrings.GetString( -959920457 ) );
 this.Add( 20754, ResourceStrings.GetString( -959920511 ) );
 this.Add( 20755, ResourceStrings.GetString( -959920485 ) );

 // Only 33434 and 33437 are here. 33432, added earlier, belongs beside them by value but not by
 // place in the list.
 this.Add( 33434, ResourceStrings.GetString( -959920397 ) );
 this.Add( 33437, ResourceStrings.GetString( -959920433 ) );

 // From 34850 to 37522 only some numbers are present: 34850, 34852, 34855, 34856, 36864, 36867,
 // 36868, 37121, 37122, the unbroken run 37377 to 37386, then 37500, 37510 and 37520 to 37522.
 this.Add( 34850, ResourceStrings.GetString( -959920432 ) );
 this.Add( 34852, ResourceStrings.GetString( -959920340 ) );
 this.Add( 34855, ResourceStrings.GetString( -959920377 ) );
 this.Add( 34856, ResourceStrings.GetString( -959920361 ) );
 this.Add( 36864, ResourceStrings.GetString( -959920356 ) );
 this.Add( 36867, ResourceStrings.GetString( -959920286 ) );
 this.Add( 36868, ResourceStrings.GetString( -959920267 ) );
 this.Add( 37121, ResourceStrings.GetString( -959920317 ) );
 this.Add( 37122, ResourceStrings.GetString( -959920302 ) );
 this.Add( 37377, ResourceStrings.GetString( -959920220 ) );
 this.Add( 37378, ResourceStrings.GetString( -959920208 ) );
 this.Add( 37379, ResourceStrings.GetString( -959920255 ) );
 this.Add( 37380, ResourceStrings.GetString( -959920240 ) );
 this.Add( 37381, ResourceStrings.GetString( -959920148 ) );
 this.Add( 37382, ResourceStrings.GetString( -959920134 ) );
 this.Add( 37383, ResourceStrings.GetString( -959920184 ) );
 this.Add( 37384, ResourceStrings.GetString( -959921116 ) );
 this.Add( 37385, ResourceStrings.GetString( -959921102 ) );
 this.Add( 37386, ResourceStrings.GetString( -959921146 ) );
 // 37500 and 37510 stand alone between the run ending at 37386 and the one starting at 37520.
 this.Add( 37500, ResourceStrings.GetString( -959921132 ) );
 this.Add( 37510, ResourceStrings.GetString( -959921053 ) );
 this.Add( 37520, ResourceStrings.GetString( -959921040 ) );
 this.Add( 37521, ResourceStrings.GetString( -959921087 ) );
 // 37522 closes this stretch, and the next key, 40960, skips every number in between.
 this.Add( 37522, ResourceStrings.GetString( -959921070 ) );

 // This run covers 40960 to 40964. 40965, set apart by a blank line, still continues it.
 this.Add( 40960, ResourceStrings.GetString( -959920988 ) );
 this.Add( 40961, ResourceStrings.GetString( -959920969 ) );
 this.Add( 40962, ResourceStrings.GetString( -959921018 ) );
 this.Add( 40963, ResourceStrings.GetString( -959921016 ) );
 this.Add( 40964, ResourceStrings.GetString( -959920998 ) );

 this.Add( 40965, ResourceStrings.GetString( -959920919 ) );

 // From 41483 to 41495 only 41483, 41484, 41486 to 41488, 41492, 41493 and 41495 are present.
 this.Add( 41483, ResourceStrings.GetString( -959920901 ) );
 this.Add( 41484, ResourceStrings.GetString( -959920951 ) );
 this.Add( 41486, ResourceStrings.GetString( -959920935 ) );
 this.Add( 41487, ResourceStrings.GetString( -959920855 ) );
 this.Add( 41488, ResourceStrings.GetString( -959920839 ) );
 this.Add( 41492, ResourceStrings.GetString( -959920874 ) );
 this.Add( 41493, ResourceStrings.GetString( -959920796 ) );
 this.Add( 41495, ResourceStrings.GetString( -959920769 ) );

 // 41728 to 41730 are the highest keys in the table.
 this.Add( 41728, ResourceStrings.GetString( -959920822 ) );
 this.Add( 41729, ResourceStrings.GetString( -959920807 ) );
 this.Add( 41730, ResourceStrings.GetString( -959920727 ) );

 // 0x0 is an int literal just like the decimal keys, so a lookup with plain 0 finds it, because
 // hex and decimal notation give equal keys.
 this.Add( 0x0, ResourceStrings.GetString( -959920712 ) );

 // These keys run from 1 to 26 without a gap, so with 0 every key from 0 to 26 is present. All of
 // them lie below 254, the lowest decimal key, so none clashes with an earlier entry.
 this.Add( 0x1, ResourceStrings.GetString( -959920758 ) );
 this.Add( 0x2, ResourceStrings.GetString( -959920668 ) );
 this.Add( 0x3, ResourceStrings.GetString( -959920655 ) );
 this.Add( 0x4, ResourceStrings.GetString( -959920694 ) );
 this.Add( 0x5, ResourceStrings.GetString( -959915482 ) );
 this.Add( 0x6, ResourceStrings.GetString( -959915472 ) );
 this.Add( 0x7, ResourceStrings.GetString( -959915507 ) );
 this.Add( 0x8, ResourceStrings.GetString( -959915493 ) );
 this.Add( 0x9, ResourceStrings.GetString( -959915405 ) );
 this.Add( 0xa, ResourceStrings.GetString( -959915441 ) );
 this.Add( 0xb, ResourceStrings.GetString( -959915354 ) );
 this.Add( 0xc, ResourceStrings.GetString( -959915339 ) );
 this.Add( 0xd, ResourceStrings.GetString( -959915390 ) );
 this.Add( 0xe, ResourceStrings.GetString( -959915374 ) );
 this.Add( 0xf, ResourceStrings.GetString( -959915281 ) );
 this.Add( 0x10, ResourceStrings.GetString( -959915265 ) );
 this.Add( 0x11, ResourceStrings.GetString( -959915317 ) );
 this.Add( 0x12, ResourceStrings.GetString( -959915302 ) );
 this.Add( 0x13, ResourceStrings.GetString( -959915209 ) );
 this.Add( 0x14, ResourceStrings.GetString( -959915262 ) );
 this.Add( 0x15, ResourceStrings.GetString( -959915248 ) );
 this.Add( 0x16, ResourceStrings.GetString( -959915158 ) );
 this.Add( 0x17, ResourceStrings.GetString( -959915193 ) );
 this.Add( 0x18, ResourceStrings.GetString( -959915183 ) );
 this.Add( 0x19, ResourceStrings.GetString( -959915090 ) );
 // 0x1a is 26, the last key added.
 this.Add( 0x1a, ResourceStrings.GetString( -959915080 ) );

		 #endregion
    }
}
