/*
 * Loads lookup tables of standard groups, action categories and design situation types from a
 * semicolon-delimited text block embedded in an XML string, and answers which categories or
 * situations belong to a given standard group. The static constructor parses the XML once and
 * passes the text of each of six child elements to ObtainDataSource. ObtainDataSource fills the
 * matching public dictionary: three map an id to display text, and three map an id to a sorted set
 * of ids. GetActionOrDesignSelection chains them: a standard group id gives edition ids, each
 * edition gives category or situation ids, and the union of those ids is looked up in an
 * id-to-text map. All state is static and shared. A loading failure is logged; maps not yet
 * reached stay empty and the one being filled may be left partial.
 */
namespace GrasshopperRfem6WsComponent
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Static holder whose dictionaries are filled by the static constructor before any member is
    /// first used, so callers never need an explicit load call. The dictionaries are public,
    /// mutable fields, so any code that changes them changes what GetActionOrDesignSelection
    /// returns for every later caller.
    /// </summary>
    public static class UtilitiesDataSource
    {
        /// <summary>
        /// Joins an action category's name and abbreviation into one display value. The record
        /// "11;Permanent;G" becomes "Permanent | G". The same three characters also appear inside
        /// some standard group names, such as "EN 1990 | Timber", but there they are part of the
        /// source text and are not added by this code.
        /// </summary>
        public const string PIPE_SEPARATOR = " | ";
        /// <summary>
        /// Standard group id to name, filled from the StandardGroup element using two fields per
        /// record. For example, 5535 maps to "EN 1990 | Timber". GetActionOrDesignSelection does
        /// not read this map; it takes a group id directly and looks it up in
        /// StandardGroupToEditionsSource.
        /// </summary>
        public static Dictionary<int, string> StandardGroupSource = new Dictionary<int, string>();
        /// <summary>
        /// Action category id to "name | abbreviation", with both parts trimmed. For example,
        /// "14;Dead load; D" is stored as 14 → "Dead load | D". XML entities are already decoded,
        /// so category 42's name contains "&lt;= 30 kN" rather than "&amp;lt;= 30 kN".
        /// </summary>
        public static Dictionary<int, string> ActionCategorySource = new Dictionary<int, string>();
        /// <summary>
        /// Design situation type id to name only; the third field of each record is read but
        /// discarded. For example, 6122 maps to "ULS(EQU) - Permanent and transient". Several ids
        /// carry identical text: 6193 and 7277 are both "SLS - Characteristic". Callers must
        /// therefore key on the id, not the name.
        /// </summary>
        public static Dictionary<int, string> DesignSituationTypeSource = new Dictionary<int, string>();
        /// <summary>
        /// Standard group id to the sorted, de-duplicated set of edition ids listed for it. Some
        /// keys here, such as 6 and 733, have no entry in StandardGroupSource. A group that is
        /// present in StandardGroupSource but missing here yields an empty selection.
        /// </summary>
        public static Dictionary<int, SortedSet<int>> StandardGroupToEditionsSource = new Dictionary<int, SortedSet<int>>();
        /// <summary>
        /// Edition id to the sorted set of action category ids it allows. Not every edition named
        /// in StandardGroupToEditionsSource has an entry here. For example, none of the editions
        /// listed under group 6 appears, so group 6 yields no action categories. Because the values
        /// are sorted sets, edition 6038's text "…,44,54,53,…" is stored with 53 before 54.
        /// </summary>
        public static Dictionary<int, SortedSet<int>> EditionToActionCategorySource = new Dictionary<int, SortedSet<int>>();
        /// <summary>
        /// Edition id to the sorted set of design situation type ids it allows.
        /// GetActionOrDesignSelection reads this map in place of EditionToActionCategorySource when
        /// asked for design situations. The edition ids used as keys are the same kind of id as in
        /// StandardGroupToEditionsSource values.
        /// </summary>
        public static Dictionary<int, SortedSet<int>> EditionToDesignSituationTypeSource = new Dictionary<int, SortedSet<int>>();

        /// <summary>
        /// Source text for all six maps: one root element with six children, each holding records
        /// that end in ";;". Fields within a record are separated by ";" and id lists by ",". The
        /// first record of each child is a header beginning with "id". Any edit must keep the field
        /// count of each record, because records with a different count are dropped without notice.
        /// "&lt;" and "&gt;" inside names must stay written as XML entities. Child element names
        /// must match, character for character, the names requested in the static constructor.
        /// </summary>
        private static string StandardSourceXml =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<StandardGroupSource>
  <StandardGroup>id;name;;
5534;EN 1990;;
5535;EN 1990 | Timber;;
5536;EN 1990 | Cranes;;
5537;EN 1990 | Geotechnics;;
5577;CAN/CSA;;
5578;SIA 260;;
5579;SIA 260 | Timber;;
5581;CTE DB-SE;;
5583;ASCE 7;;
5584;ASCE 7 | Wood;;
5586;ACI 318;;
5587;IBC;;
5588;NBC;;
5589;NBR 8681;;
5590;IS 800;;
5591;BS 5950;;
5593;SANS 10160-1;;
5594;NBC | Wood;;
5603;NTC;;
5611;SP 20.13330;;
5629;EN 15512;;
5630;NTC | Timber;;
5636;GB 50068 | GB 50011;;
5637;GB 50009 | GB 50011;;
5638;EN 1990 | Base + Timber;;
5639;AS/NZS 1170.0</StandardGroup>
  <ActionCategory>id;name;abbreviation;;
11;Permanent;G;;
12;Permanent - small fluctuations; G*;;
13;Weight of ice;Di;;
14;Dead load; D;;
15;Dead load; DL;;
16;Dead load; GK;;
18;Permanent from cranes;G Cr;;
19;Permanent/Imposed;Gq;;
21;Prestress;P;;
22;Self-straining force; T;;
23;Imposed deformations due to pre-stressing;P;;
26;Variable;Q;;
28;Live load; L;;
29;Roof live load;Lr;;
30;Notional load for structural integrity; N;;
32;Imposed loads - category A: domestic, residential areas; QI A;;
33;Imposed loads - category B: office areas; QI B;;
34;Imposed loads - category C: congregation areas; QI C;;
35;Imposed loads - category D: shopping areas; QI D;;
36;Imposed loads - category E: storage areas; QI E;;
37;Imposed loads(live loads); LL;;
38;Imposed load; QK;;
39;Actions with limited maximum values;Q Li;;
40;General variable actions;Q Ge;;
42;Imposed loads - category F: traffic area - vehicle weight &lt;= 30 kN;QI F;;
43;Imposed loads - category G: traffic area - vehicle weight &lt;= 160 kN;QI G;;
44;Imposed loads - category H: roofs;QI H;;
45;Imposed loads - category I: roofs - helicopter;QI I;;
46;Imposed loads - category J: roofs - heliport, equipment;QI J;;
47;Imposed loads - category H: inaccessible roofs; QI H;;
48;Imposed loads - category K: flat roofs - helicopter;QI K;;
49;Imposed loads - category K´: flat roofs - other;QI K´;;
51;Snow/Ice loads; Qs;;
52;Snow/Ice loads - Finland, Iceland, ...;Qs;;
53;Snow/Ice loads - H &gt; 1000 m;Qs;;
54;Snow/Ice loads - H &lt;= 1000 m;Qs;;
55;Ice;Qi;;
56;Snow/Ice loads - sk &lt;= 2.75 kN/m2;Qs;;
57;Snow/Ice loads - sk &gt; 2.75 kN/m2;Qs;;
58;Snow/Ice loads - outdoor terraces and balconies - sk &lt;= 2.75 kN/m2;Qs;;
59;Snow/Ice loads - outdoor terraces and balconies - sk &gt; 2.75 kN/m2;Qs;;
60;Snow load; S;;
61;Wind;Qw;;
62;Wind load; W;;
63;Wind-on-ice determined in accordance with section 10;WI;;
64;Live load due to wind;W;;
65;Wind load; WL;;
66;Wind load; WK;;
67;Wind load according to 8.1.4; W;;
71;Temperature(non-fire); QT;;
72;Influences resulting from temperature changes, shrinkage or creep, etc.;T;;
73;Temperature, shrinkage, creep, etc.;T;;
76;Thermal action according to 9.1.3; T;;
81;Foundation subsidence; Qf;;
82;Action from soil - permanent - earth loads; Gs;;
83;Action from soil - permanent - earth pressure; Gs;;
84;Action from soil - permanent - water pressure; Gs;;
85;Action from soil - variable - earth pressure; Gs;;
86;Action from soil - variable - water pressure; Gs;;
87;Load due to lateral earth pressure, ground water pressure; H;;
88;Lateral earth pressure;H;;
89;Geotechnical loads - permanent;GeP;;
90;Geotechnical loads - variable;GeV;;
91;Other actions; Qo;;
92;Load due to fluids with well-defined pressures and maximum heights;F;;
93;Flood load; Fa;;
94;Rain load; R;;
95;Crane load; CL;;
96;Erection load; ER;;
97;Notional horizontal forces according to BS 5950; NK;;
98;Actions during Execution;Q Ex;;
99;Rain load; Qr;;
101;Accidental actions; A;;
102;Accidental load; AL;;
104;Exceptional;Exc;;
105;Load arising from extraordinary event; Ak;;
111; Seismic actions; AE;;
112; Earthquake load; E;;
113; Live load due to earthquake; E;;
114; Earthquake load; EL;;
115; Seismic; AE;;
116; Earthquake load, vertical; Ev;;
117; Earthquake load, horizontal; Eh;;
120; Uneven Settlements; G uS;;
121; gr1a - LM1 + pedestrian + cycle track; gr1a;;
122; gr1b - single axle; gr1b;;
123; gr2 - Horizontal forces + LM1; gr2;;
124; gr3 - Pedestrian load; gr3;;
125; gr4 - Crowd loading + pedestrian load; gr4;;
126; gr5 - Special vehicles + LM1; gr5;;
127; Wind loads - FWK - Persistent design situations; QwP;;
128; Wind loads - FWK - Execution; QwE;;
129; Wind loads - FW´´; Qw;;
130; Construction loads due to working personnel; Q CP;;
131; Snow/Ice Loads - sk &gt;= 3 kN/m2; Qs;;
132; Snow/Ice Loads - 2 &lt;= sk &lt; 3 kN/m2; Qs;;
133; Snow/Ice Loads - 1 &lt;= sk &lt; 2 kN/m2; Qs;;
134; Snow - region Saint-Pierre and Miquelon; Qs;;
135; Snow, ice and rain; S;;
136; Snow load - zone I; S;;
137; Snow load - zone II; S;;
138; Snow load - zone III; S;;
139; Other construction loads; Q CO;;
140; Settlements of supports, shrinkage; Sett;;
167; Crane loads - working grades A1 - A3; Q Cr;;
168; Crane loads - working grades A4, A5; Q Cr;;
169; Crane loads - working grades A6, A7; Q Cr;;
170; Crane loads - lifting hook cranes of working grade A8; Q Cr;;
171; Civil buildings - dwelling, hostel, hotel, office, hospital ward; Q CB;;
172; Civil buildings - classroom, laboratory, reading room, meeting room; Q CB;;
173; Civil buildings - canteen, dining hall, ordinary archives; Q CB;;
174; Civil buildings - assembly hall, theater, cinema; Q CB;;
175; Civil buildings - laundry; Q CB;;
176; Civil buildings - stores and shops, exhibition halls, station, port, airport; Q CB;;
177; Civil buildings - stands without fixed seat; Q CB;;
178;Civil buildings - gymnasium, arena;Q CB;;
179;Civil buildings - dance hall; Q CB;;
180;Civil buildings - storehouse for collecting books, archives, storerooms; Q CB;;
181;Civil buildings - warehouse with a dense concentration of shelving;Q CB;;
182;Civil buildings - ventilator motor room, elevator motor room;Q CB;;
183;Civil buildings - automobile passage and garage, one-way slab floor, bus;Q CB;;
184;Civil buildings - automobile passage and garage, two-way slab roof, bus;Q CB;;
185;Civil buildings - kitchen for dining hall; Q CB;;
186;Civil buildings - kitchen, other;Q CB;;
187;Civil buildings - bathroom, toilet and washroom, buildings in item No. 1; Q CB;;
188;Civil buildings - bathroom, toilet and washroom, for other buildings; Q CB;;
189;Civil buildings - passage, entrance hall, staircase - hostel, hotel, nursery;Q CB;;
190;Civil buildings - passage, entrance hall, staircase - office, classroom;Q CB;;
191;Civil buildings - passage, entrance hall, staircase - thick stream of people; Q CB;;
192;Civil buildings - balcony, population may be concentrated; Q CB;;
193;Civil buildings - balcony, other;Q CB;;
221;Industrial buildings - metal working workshop, Table D.0.1-1; Q IB;;
222;Industrial buildings - manufacturing workshop, Table D.0.1-2, Item No. 1,2,4,6; Q IB;;
223;Industrial buildings - manufacturing workshop, Table D.0.1-2, Item No. 3,5; Q IB;;
224;Industrial buildings - manufacturing workshop, Table D.0.1-2, Item No. 7; Q IB;;
225;Industrial buildings - semiconductor production workshop, Table D.0.1-3; Q IB;;
226;Industrial buildings - cotton milling workshop, Table D.0.1-4; Q IB;;
227;Industrial buildings - preparatory workshop for tire plant, Table D.0.1-5;Q IB;;
228;Industrial buildings - grain processing workshop, Table D.0.1-6; Q IB;;
231;Live loads on roofs - unmanned roof; Q LR;;
232;Live loads on roofs - manned roof; Q LR;;
233;Live loads on roofs - roof garden; Q LR;;
234;Live loads on roofs - helicopter on the roof, acc. to 5.3.2;Q LR;;
235;Ash load on roofings, Table 5.4.1-1; Q As;;
236;Ash load on roofings, adjacent to blast furnace, Table 5.4.1-2;Q As;;
240;Imposed loads from cranes - Class 1-7;Q Cr;;
241;Imposed loads from cranes - Class 8;Q Cr;;
242;Imposed loads from cranes - Class 9, 10;Q Cr;;
243;Imposed loads from cranes - Class 11, 12, 13;Q Cr;;
253;Imposed loads from cranes - Support forces; Q Cr;;
261;Self-weight of metal structures; G Me;;
262;Self-weight of prefabricated structures; G Pr;;
263;Self weight of structures built on site;G Si;;
264;Industrialized construction elements;G In;;
265;Industrialized construction elements with addition on site;G IS;;
266;General construction elements and equipment;G Ge;;
267;Permanent - self-weight, self-weight of soil;G;;
268;Permanent - earth pressure; G E;;
269;Permanent - water pressure; G W;;
270;Self-weight;G;;
271;Permanent geotechnical actions - soil parameters un-factored;G Gu;;
272;Permanent geotechnical actions - soil parameters factored;G Gf;;
273;Permanent loads from fluids; G Fl;;
274;Other imposed permanent deformations(for example settlement); G Ot;;
291;Imposed loads - category E: traffic area - vehicle weight &lt;= 30 kN;QI E;;
292;Imposed loads - category F: roofs - accessible only privately;QI F;;
293;Imposed loads - category G1: roofs - slope less than 20°;Q G1;;
294;Imposed loads - category G2: roofs - slope more than 40°;Q G2;;
331;gr6 - Loads for bearings exchange; gr6;;
341;Civil buildings - automobile passage and garage, one-way slab floor, fire engine; Q CB;;
342;Civil buildings - automobile passage and garage, two-way slab floor, fire engine; Q CB;;
343;Civil buildings - stairs, apartment house; Q CB;;
344;Civil buildings - stairs, other;Q CB;;
345;Live loads on roofs - roof sports ground;Q LR;;
346;Construction and maintenance loads, and horizontal load on railings acc.to 5.5.3;Q CM;;
6260;Imposed loads: domestic and residential areas; Q A;;
6261;Imposed loads: public areas not susceptible to crowding;Q B;;
6262;Imposed loads: areas where people can congregate;Q C;;
6263;Imposed loads: shopping areas; Q D;;
6264;Imposed loads: light industrial use;Q E1;;
6265;Imposed loads: industrial use; Q E2;;
6266;Imposed loads: storage areas; Q E3;;
6267;Imposed loads: fork lifts; Q FL;;
6268;Imposed loads: traffic and parking areas for vehicles = 25 kN;Q F;;
6269;Imposed loads: traffic and parking areas for vehicles 25 kN to 160 kN;Q G;;
6270;Imposed loads: inaccessible roofs; Q H;;
6271;Imposed loads: accessible flat roofs, excluding categories A to D;Q J;;
6272;Imposed loads: accessible flat roofs with occupancy A; Q KA;;
6273;Imposed loads: accessible flat roofs with occupancy B; Q KB;;
6274;Imposed loads: accessible flat roofs with occupancy C; Q KC;;
6275;Imposed loads: accessible flat roofs with occupancy D; Q KD;;
6276;Imposed loads: helicopter load; Q HC;;
6277;Thermal actions; Qt;;
6278;Actions due to cranes(horizontal and vertical); Q Cr;;
6279;Variable geotechnical actions - soil parameters un-factored: groundwater;GeU1;;
6280;Variable geotechnical actions - soil parameters un-factored: ground water(fluids); GeU2;;
6281;Variable geotechnical actions - soil parameters un-factored: other actions; GeU3;;
6282;Variable geotechnical actions - soil parameters factored: groundwater;GeF1;;
6283;Variable geotechnical actions - soil parameters factored: ground water(fluids); GeF2;;
6284;Variable geotechnical actions - soil parameters factored: other actions; GeF3;;
6285;Variable loads from fluids; Q Fl;;
6286;Other types of variable loads;Q Ot;;
6287;Permanent;G1;;
6288;Permanent - non-structural;G2;;
6289;Permanent/Imposed - non-structural;G2´;;
6290;Imposed loads - category H: roofs - accessible only for maintenance;QI H;;
6291;Imposed loads - category I: roofs - accessible;QI I;;
6292;Imposed loads - category K: roofs - for special uses(heliports, ...); QI K;;
6294;Self-weight;Q1,1;;
6295;Soil;Q1,2;;
6296;Supported construction; Q2,1;;
6297;Storage areas; Q2,2;;
6298;Construction operations loading;Q2,3;;
6299;Snow and ice;Q2,4;;
6300;Variable persistent horizontal imposed actions;Q3;;
6301;In situ concrete loading allowance;Q4,1;;
6302;Concrete pressure; Q4,2;;
6303;Maximum wind; Q5,1;;
6304;Working wind; Q5,2;;
6305;Loads produced by flowing water;Q6,1;;
6306;Debris effect; Q6,2;;
6307;Seismic effects; Q7;;
6308;Temperature;Q8,1;;
6309;Settlement;Q8,2;;
6310;Prestressing;Q8,3;;
6311;Other loads; Q9;;
6314;Self weight - steel constructions; G S1;;
6315;Self weight - steel constructions(over 50% of total load); G S2;;
6316;Self weight - concrete(more than 1600 kg/m3), stone, timber;G C1;;
6317;Self weight - concrete(1600 kg/m3 and less) - prefabricated;G C2;;
6318;Self weight - concrete(1600 kg/m3 and less) - on building site;G C3;;
6319;Self weight - soil natural; G Sn;;
6320;Self weight - soil modified; G Sm;;
6321;Equipment - permanent equipment; Q E1;;
6322;Equipment - isolation of equipment;Q E2;;
6323;Equipment - charges of containers - liquid;Q E3;;
6324;Equipment - charges of containers - loose;Q E4;;
6325;Equipment - forklifts and electric trucks; Q E5;;
6326;Equipment - stored materials and products; Q M;;
6327;Premises of buildings - uniform loads - less than 2 kN/m2;Q U1;;
6328;Premises of buildings - uniform loads - 2 kN/m2 and more;Q U2;;
6329;Concentrated and railing loads; Q Co;;
6330;Loads from vehicles;Q V;;
6331;Loads from cranes - in general;Q C1;;
6332;Loads from cranes - group 8K, rigid;Q C1;;
6333;Loads from cranes - group 8K, elastic;Q C2;;
6334;Loads from cranes - group 7K;Q C3;;
6335;Loads from cranes - group 6K;Q C4;;
6336;Loads from cranes - other groups; Q C5;;
6337;Snow loadings; Q S;;
6338;Wind loadings; Q W;;
6339;Ice loadings; Q I;;
6340;Temperature climatic influences;Q T;;
6345;None;None;;
6346;Unit loads; Qu;;
6347;Placement loads; Qp;;
6348;Other live loads;Qo;;
6349;Horizontal earthquake action;Eh;;
6350;Vertical earthquake action;Ev;;
6351;Effects of horizontal earthquake forces;Qe;;
6352;Permanent/Soil;Gs;;
6353;Dead load - soil;Ds;;
6354;Dead load - soil;DLs;;
6355;Dead load - soil;GKs;;
6356;Imposed action; Q;;
6357;Ultimate wind action;Wu;;
6358;Serviceability wind action;Ws;;
6359;Snow action; Fsn;;
6361;Ice action; Fice;;
6362;Ultimate earthquake action;Eu;;
6363;Serviceability earthquake action;Es;;
6364;Liquid pressure; Flp;;
6365;Ground water; Fgw;;
6366;Rainwater ponding; Fpnd;;
6367;Earth pressure; Fe;;
6368;Thermal actions arising from the fire; T;;
6369;Special loadings; Ps;;
6370;Load due to lateral earth pressure or pressure of bulk materials;Heb;;
6371;Load due to ground water pressure; Hw;;
6372;Tornado load; Wt;;
6373;Accidental action; A;;</ActionCategory>
  <DesignSituationType>id;name;abbreviation;;
6122;ULS(EQU) - Permanent and transient;EQU;;
6145;ULS(STR/GEO) - Accidental;ACC;;
6155;ULS(STR/GEO) - Accidental - Fire;ACC´;;
6193;SLS - Characteristic;S Ch;;
6194;SLS - Frequent;S Fr;;
6195;SLS - Quasi-permanent;S Qp;;
6200;SLS - Characteristic/Quasi-permanent;S CQ;;
6326;ULS(STR/GEO) - Permanent and transient;ULS;;
6327;SLS - Characteristic with direct load; S Cd;;
6328;SLS - Characteristic with imposed deformation; S Ci;;
6993;ULS(EQU) - Accidental - psi-1,1;ACC;;
6994;ULS(EQU) - Accidental - psi-2,1;ACC´;;
6995;ULS(EQU) - Accidental - Snow - psi-1,1;ACS;;
6996;ULS(EQU) - Accidental - Snow - psi-2,1;ACS´;;
6997;ULS(EQU) - Seismic;SEIS;;
6998;ULS(EQU) - Accidental;ACC;;
6999;ULS Type 1 - Fundamental;1 F;;
7000;ULS Type 1 - Accidental - psi-1,1;1 A;;
7001;ULS Type 1 - Accidental - psi-2,1;1 A´;;
7002;ULS Static Equilibrium - Fundamental;EQU;;
7003;ULS Static Equilibrium - Accidental;ACC;;
7004;ULS Static Equilibrium - Seismic;SEIS;;
7005;ULS(EQU) - Accidental - Fire;ACS´;;
7006;ULS(EQU) - Permanent/transient - bearings exchange; EQU*;;
7007;ULS(STR/GEO) - Permanent and transient - Eq. 6.10;ULS;;
7008;ULS(STR/GEO) - Permanent and transient - Eq. 6.10a 6.10b;ULS´;;
7009;ULS(STR/GEO) - Permanent and transient - Eq. 6.10a-mod 6.10b;ULS´´;;
7010;ULS(STR/GEO) - Accidental - psi-1,1;ACC;;
7011;ULS(STR/GEO) - Accidental - psi-2,1;ACC´;;
7012;ULS(STR/GEO) - Accidental - Snow - psi-1,1;ACS;;
7013;ULS(STR/GEO) - Accidental - Snow - psi-2,1;ACS´;;
7014;ULS(STR/GEO) - Seismic;SEIS;;
7016;ULS Type 2 - Fundamental;2 F;;
7017;ULS Type 2 - Accidental - psi-1,1;2 A;;
7018;ULS Type 2 - Accidental - psi-2,1;2 A´;;
7019;ULS Failure of Structure - Fundamental;ULS;;
7020;ULS Failure of Structure - Accidental;ACC;;
7021;ULS Failure of Structure - Seismic;SEIS;;
7022;ULS - Normal;Norm;;
7023;ULS - Special;Spec;;
7024;ULS - Exceptional;Exc;;
7026;ULS(STR/GEO) - Permanent/transient - bearings exchange; ULS*;;
7027;ULS Type 3 - Fundamental;3 F;;
7028;ULS Type 3 - Accidental - psi-1,1;3 A;;
7029;ULS Type 3 - Accidental - psi-2,1;3 A';;
7030;ULS(GEO) - Permanent and transient;GEO;;
7031;ULS(GEO) - Accidental - psi-1,1;ACC;;
7032;ULS(GEO) - Accidental - psi-2,1;ACC´;;
7033;ULS(GEO) - Seismic;SEIS;;
7034;ULS(STR/GEO-1-1) Approach 1 - Permanent/transient - Eq. 6.10;ULS;;
7035;ULS(STR/GEO-1-1) Approach 1 - Permanent/transient - Eq. 6.10a 6.10b;ULS´;;
7036;ULS(STR/GEO-1-1) Approach 1 - Accidental - psi-1,1;ACC;;
7037;ULS(STR/GEO-1-1) Approach 1 - Accidental - psi-2,1;ACC´;;
7038;ULS(STR/GEO-1-1) Approach 1 - Seismic;SEIS;;
7039;ULS(STR/GEO-1-2) Approach 1 - Permanent/transient - Eq. 6.10;ULS;;
7040;ULS(STR/GEO-1-2) Approach 1 - Permanent/transient - Eq. 6.10a 6.10b;ULS´;;
7041;ULS(STR/GEO-1-2) Approach 1 - Accidental - psi-1,1;ACC;;
7042;ULS(STR/GEO-1-2) Approach 1 - Accidental - psi-2,1;ACC´;;
7043;ULS(STR/GEO-1-2) Approach 1 - Seismic;SEIS;;
7044;ULS(STR/GEO-2) Approach 2 - Permanent/transient - Eq. 6.10;ULS;;
7045;ULS(STR/GEO-2) Approach 2 - Permanent/transient - Eq. 6.10a 6.10b;ULS´;;
7046;ULS(STR/GEO-2) Approach 2 - Accidental - psi-1,1;ACC;;
7047;ULS(STR/GEO-2) Approach 2 - Accidental - psi-2,1;ACC´;;
7048;ULS(STR/GEO-2) Approach 2 - Seismic;SEIS;;
7049;ULS(STR/GEO-3) Approach 3 - Permanent/transient - Eq. 6.10;ULS;;
7050;ULS(STR/GEO-3) Approach 3 - Permanent/transient - Eq. 6.10a 6.10b;ULS´;;
7051;ULS(STR/GEO-3) Approach 3 - Accidental - psi-1,1;ACC;;
7052;ULS(STR/GEO-3) Approach 3 - Accidental - psi-2,1;ACC´;;
7053;ULS(STR/GEO-3) Approach 3- Seismic;SEIS;;
7054;ULS(UPL) - Permanent/transient;UPL;;
7055;ULS(UPL) - Accidental - psi-1,1;ACC;;
7056;ULS(UPL) - Accidental - psi-2,1;ACC´;;
7057;ULS(UPL) - Seismic;SEIS;;
7058;ULS(HYD) - Permanent/transient;UPL;;
7059;ULS(HYD) - Accidental - psi-1,1;ACC;;
7060;ULS(HYD) - Accidental - psi-2,1;ACC´;;
7061;ULS(HYD) - Seismic;SEIS;;
7062;ULS(FAT) - Fatigue;FAT;;
7066;SLS - Characteristic 1;S C1;;
7067;SLS - Characteristic 2;S C2;;
7068;SLS - Earthquake;S EA;;
7069;SLS - Non-frequent;S Nf;;
7071;SLS - Rare;S R;;
7072;SLS - Characteristic - bearings exchange; Sch*;;
7073;SLS - Characteristic - integrity;S Ci;;
7074;SLS - Characteristic - comfort;S Cc;;
7075;Section 2.3 (LRFD);2.3;;
7076;Section 2.3 (LRFD), 1.;1;;
7077;Section 2.3 (LRFD), 2.;2;;
7078;Section 2.3 (LRFD), 3.;3;;
7079;Section 2.3 (LRFD), 4.;4;;
7080;Section 2.3 (LRFD), 5.;5;;
7081;Section 2.3 (LRFD), 6.;6;;
7082;Section 2.3 (LRFD), 7.;7;;
7083;Section 2.4 (ASD);2.4;;
7084;Section 2.4 (ASD), 1.;1;;
7085;Section 2.4 (ASD), 2.;2;;
7086;Section 2.4 (ASD), 3.;3;;
7087;Section 2.4 (ASD), 4.;4;;
7088;Section 2.4 (ASD), 5.;5;;
7089;Section 2.4 (ASD), 6.;6;;
7090;Section 2.4 (ASD), 7.;7;;
7091;Section 2.4 (ASD), 8.;8;;
7092;Clause 7.2.2 (without Earthquake);7.2.2;;
7096;Chapter 9, Strength and Serviceability Requirements;9;;
7097;Chapter 9, Strength and Serviceability Requirements(9-1);9.1;;
7098;Chapter 9, Strength and Serviceability Requirements(9-2);9.2;;
7099;Chapter 9, Strength and Serviceability Requirements(9-3);9.3;;
7100;Chapter 9, Strength and Serviceability Requirements(9-4);9.4;;
7101;Chapter 9, Strength and Serviceability Requirements(9-5);9.5;;
7102;Chapter 9, Strength and Serviceability Requirements(9-6);9.6;;
7103;Chapter 9, Strength and Serviceability Requirements(9-7);9.7;;
7104;Appendix C, Alternative Load and Strength Reduction Factors;C;;
7105;Appendix C, Alternative Load and Strength Reduction Factors(C.9-1); C 1;;
7106;Appendix C, Alternative Load and Strength Reduction Factors(C.9-2); C 2;;
7107;Appendix C, Alternative Load and Strength Reduction Factors(C.9-3); C 3;;
7108;Appendix C, Alternative Load and Strength Reduction Factors(C.9-4); C 4;;
7109;Appendix C, Alternative Load and Strength Reduction Factors(C.9-5); C 5;;
7110;Appendix C, Alternative Load and Strength Reduction Factors(C.9-6); C 6;;
7111;Limit State of Strength; Str.;;
7112;Limit State of Strength, DL+LL+CL;Str.1;;
7113;Limit State of Strength, DL+LL+CL+WL/EL(0.6WL/0.6EL); Str.2;;
7114;Limit State of Strength, DL+LL+CL+WL/EL(1.2WL/1.2EL); Str.3;;
7115;Limit State of Strength, DL+WL/EL;Str.4;;
7116;Limit State of Strength, DL+ER;Str.5;;
7117;Limit State of Strength, DL+LL+AL;Str.6;;
7118;Limit State of Serviceability; Ser.;;
7119;Limit State of Serviceability, DL+LL+CL;Ser.1;;
7120;Limit State of Serviceability, DL+LL+CL+WL/EL;Ser.2;;
7121;Limit State of Serviceability, DL+WL/EL;Ser.3;;
7122;Strength and Stability Limit States;Str.;;
7123;Strength and Stability Limit States 1;Str.1;;
7124;Strength and Stability Limit States 2;Str.2;;
7125;Strength and Stability Limit States 3;Str.3;;
7126;Strength and Stability Limit States 4;Str.4;;
7127;Serviceability Limit States;Ser.;;
7128;Serviceability Limit States, 1.0G+1.0Q;Ser.1;;
7129;Serviceability Limit States, 1.0G+1.0W;Ser.2;;
7130;Serviceability Limit States, 1.0G+0.8Q+0.8W;Ser.3;;
7131;Ultimate Limit State;Str.;;
7132;Ultimate Limit State, Case 1;Str.1;;
7133;Ultimate Limit State, Case 2;Str.2;;
7134;Ultimate Limit State, Case 3;Str.3;;
7135;Ultimate Limit State, Case 4;Str.4;;
7136;Ultimate Limit State, Case 5;Str.5;;
7137;Limit State of Serviceability; Ser.;;
7138;Section 2.3 (LRFD);2.3;;
7139;Section 2.3 (LRFD), 1.;1;;
7140;Section 2.3 (LRFD), 2.;2;;
7141;Section 2.3 (LRFD), 3.;3;;
7142;Section 2.3 (LRFD), 4.;4;;
7143;Section 2.3 (LRFD), 5.;5;;
7144;Section 2.3 (LRFD), 6.;6;;
7145;Section 2.3 (LRFD), 7.;7;;
7146;Section 2.4 (ASD);2.4;;
7147;Section 2.4 (ASD), 1.;1;;
7148;Section 2.4 (ASD), 2.;2;;
7149;Section 2.4 (ASD), 3.;3;;
7150;Section 2.4 (ASD), 4.;4;;
7151;Section 2.4 (ASD), 5.;5;;
7152;Section 2.4 (ASD), 6a.;6a;;
7153;Section 2.4 (ASD), 6b.;6b;;
7154;Section 2.4 (ASD), 7.;7;;
7155;Section 2.4 (ASD), 8.;8;;
7156;Section 2.5 (Extraordinary);2.5;;
7157;Section 2.5 (Extraordinary), 1.;1;;
7158;Section 2.5 (Extraordinary), 2.;2;;
7159;Chapter 5 - Loads;5.3.1;;
7160;Chapter 5 - Loads, (5.3.1a);3.1a;;
7161;Chapter 5 - Loads, (5.3.1b);3.1b;;
7162;Chapter 5 - Loads, (5.3.1c);3.1c;;
7163;Chapter 5 - Loads, (5.3.1d);3.1d;;
7164;Chapter 5 - Loads, (5.3.1e);3.1e;;
7165;Chapter 5 - Loads, (5.3.1f);3.1f;;
7166;Chapter 5 - Loads, (5.3.1g);3.1g;;
7167;Section 1605.2 (LRFD);5.2;;
7168;Section 1605.2 (LRFD), Eq. 16-1;16-1;;
7169;Section 1605.2 (LRFD), Eq. 16-2;16-2;;
7170;Section 1605.2 (LRFD), Eq. 16-3;16-3;;
7171;Section 1605.2 (LRFD), Eq. 16-4;16-4;;
7172;Section 1605.2 (LRFD), Eq. 16-5;16-5;;
7173;Section 1605.2 (LRFD), Eq. 16-6;16-6;;
7174;Section 1605.2 (LRFD), Eq. 16-7;16-7;;
7175;Section 1605.3.1 (ASD);5.3.1;;
7176;Section 1605.3.1 (ASD), Eq. 16-8;16-8;;
7177;Section 1605.3.1 (ASD), Eq. 16-9;16-9;;
7178;Section 1605.3.1 (ASD), Eq. 16-10;6-10;;
7179;Section 1605.3.1 (ASD), Eq. 16-11;6-11;;
7180;Section 1605.3.1 (ASD), Eq. 16-12;6-12;;
7181;Section 1605.3.1 (ASD), Eq. 16-13;6-13;;
7182;Section 1605.3.1 (ASD), Eq. 16-14;6-14;;
7183;Section 1605.3.1 (ASD), Eq. 16-15;6-15;;
7184;Section 1605.3.1 (ASD), Eq. 16-16;6-16;;
7185;Section 1605.3.2 (ASD);5.3.2;;
7186;Section 1605.3.2 (ASD), Eq. 16-17;6-17;;
7187;Section 1605.3.2 (ASD), Eq. 16-18;6-18;;
7188;Section 1605.3.2 (ASD), Eq. 16-19;6-19;;
7189;Section 1605.3.2 (ASD), Eq. 16-20;6-20;;
7190;Section 1605.3.2 (ASD), Eq. 16-21;6-21;;
7191;Section 1605.3.2 (ASD), Eq. 16-22;6-22;;
7192;Section 1604.3 (Serviceability);4.3;;
7193;Section 1604.3 (Serviceability), L;L;;
7194;Section 1604.3 (Serviceability), S or W;S/W;;
7195;Section 1604.3 (Serviceability), D + L;D + L;;
7196;Section 2.3 (LRFD), 1. to 5.;2.3;;
7197;Section 2.3 (LRFD), 5.;5;;
7198;Section 2.3 (LRFD), 6.;6;;
7199;Section 2.3 (LRFD), 7.;7;;
7200;Section 2.4 (ASD), 1. to 7.;2.4;;
7201;Section 2.4 (ASD), 5.;5;;
7202;Section 2.4 (ASD), 6.;6;;
7203;Section 2.4 (ASD), 8.;8;;
7204;Section 2.4 (ASD), 9.;9;;
7205;Section 2.4 (ASD), 10.;10;;
7206;Section 2.6.1 (Structural integrity);2.6.1;;
7207;Section 2.6.1 (Structural integrity), 1.;1;;
7208;Section 2.6.1 (Structural integrity), 2.;2;;
7209;Section 2.6.2 (Structural integrity);2.6.2;;
7210;Section 2.6.2 (Structural integrity), 1.;1;;
7211;Section 2.6.2 (Structural integrity), 2.;2;;
7212;Section 2.6.2 (Structural integrity), 3.;3;;
7213;Clause 7.2.6 (with Earthquake), (a);7.2.6;;
7214;Clause 7.2.6 (with Earthquake), (b);7.2.6;;
7215;Clause 7.2.6 (with Earthquake), (c);7.2.6;;
7218;SLS - Quasi-permanent 1;S Qp1;;
7219;SLS - Quasi-permanent 2;S Qp2;;
7220;SLS - Vibration;S V;;
7221;Chapter 9, Strength and Serviceability Requirements;9;;
7222;Chapter 9, Strength and Serviceability Requirements(9-1);9.1;;
7223;Chapter 9, Strength and Serviceability Requirements(9-2);9.2;;
7224;Chapter 9, Strength and Serviceability Requirements(9-3);9.3;;
7225;Chapter 9, Strength and Serviceability Requirements(9-4);9.4;;
7226;Chapter 9, Strength and Serviceability Requirements(9-5);9.5;;
7227;Chapter 9, Strength and Serviceability Requirements(9-6);9.6;;
7228;Chapter 9, Strength and Serviceability Requirements(9-7);9.7;;
7229;Appendix C, Alternative Load and Strength Reduction Factors;C;;
7230;Appendix C, Alternative Load and Strength Reduction Factors(C.9-1); C 1;;
7231;Appendix C, Alternative Load and Strength Reduction Factors(C.9-2); C 2;;
7232;Appendix C, Alternative Load and Strength Reduction Factors(C.9-3); C 3;;
7233;Appendix C, Alternative Load and Strength Reduction Factors(C.9-4); C 4;;
7234;Appendix C, Alternative Load and Strength Reduction Factors(C.9-5); C 5;;
7235;Appendix C, Alternative Load and Strength Reduction Factors(C.9-6); C 6;;
7238;Limit State of Serviceability, Case 1; Ser.1;;
7239;Limit State of Serviceability, Case 2; Ser.2;;
7240;Limit State of Serviceability, Case 3; Ser.3;;
7241;Limit State of Fire; Fr.;;
7242;Limit State of Serviceability - Live Load; Ser.L;;
7243;Limit State of Serviceability - Permanent Load; Ser.P;;
7244;Limit State of Serviceability - Total Load; Ser.T;;
7245;ULS(STR) - Permanent/transient;STR;;
7246;ULS(STR-P) - Permanent/transient;STR´;;
7247;ULS(GEO) - Permanent/transient;GEO;;
7248;ULS(ACC) - Accidental;ACC;;
7249;SLS - Irreversible;S Irr;;
7250;SLS - Reversible;S Re;;
7251;Ultimate limit state;Uls.;;
7253;Ultimate limit state, Case 1;Uls.1;;
7254;Ultimate limit state, Case 2;Uls.2;;
7255;Ultimate limit state, Case 3;Uls.3;;
7257;Ultimate limit state, Case 4;Uls.4;;
7258;Ultimate limit state, Case 5;Uls.5;;
7259;Serviceability limit state;Ser.;;
7260;Serviceability limit state, Case 1;Ser.1;;
7261;Serviceability limit state, Case 2;Ser.2;;
7262;Serviceability limit state, Case 3;Ser.3;;
7263;Serviceability limit state, Case 4;Ser.4;;
7265;ULS Fundamental - permanent;Fp;;
7266;ULS Accidental; Ac;;
7267;ULS Fundamental - variable;Fv;;
7268;SLS - Frequent - Functionality/Comfort;S FC;;
7269;Strength limit state(LRFD); Str.;;
7270;Strength limit state(ASD); Str.;;
7271;Serviceability limit state;Ser.;;
7272;Fire limit state;Fire;;
7273;Seismic/Mass Combination - psi-E,i;SE/M;;
7274;ULS(EQU) - Fundamental;EQU;;
7275;ULS(STR) - Fundamental;STR;;
7276;ULS(GEO) - Fundamental;GEO;;
7277;SLS - Characteristic;S Ch;;
7278;SLS - Frequent;S Fr;;
7279;SLS - Quasi-permanent;S Qp;;
7280;E - Seismic;E;;
7281;A - Accidental;A;;
7282;Seismic/Mass Combination; SE/M;;
7284;Section 1604.3 (Serviceability), L or Lr;L/Lr;;
7285;ULS(EQU) - Exceptional – Snow;ExS;;
7286;ULS(STR/GEO) - Exceptional – Snow;ExS;;
7287;ULS - Load case 1;ULS1;;
7288;ULS - Load case 2;ULS2;;
7289;ULS - Load case 3;ULS3;;
7290;ULS - Load case 4;ULS4;;
7291;SLS - Serviceability;SLS;;
7292;EQU - Load case 1;EQU1;;
7293;EQU - Load case 2;EQU2;;
7294;EQU - Load case 3;EQU3;;
7295;EQU - Load case 4;EQU4;;
7296;Serviceability Limit States - Vibration;Ser.V;;
7297;Earthquake limit state(LRFD); E;;
7298;Earthquake limit state(ASD); E;;
7299;Earthquake limit state(LRFD) - overstrength;E-O;;
7300;Earthquake limit state(ASD) - overstrength;E-O;;
7301;SLS - Permanent and variable;S PV;;
7302;SLS - Variable;S V;;
7303;Section 2.3 (LRFD), 6. - including overstrength;6-O;;
7304;Section 2.3 (LRFD), 7. - including overstrength;7-O;;
7305;Section 2.4 (ASD), 8. - including overstrength;8-O;;
7306;Section 2.4 (ASD), 9. - including overstrength;9-O;;
7307;Section 2.4 (ASD), 10. - including overstrength;10-O;;
7308;Section 2.3 (LRFD), 5. - including overstrength;5-O;;
7309;Section 2.3 (LRFD), 7. - including overstrength;7-O;;
7310;Section 2.4 (ASD), 5. - including overstrength;5-O;;
7311;Section 2.4 (ASD), 6b. - including overstrength;6b-O;;
7312;Section 2.4 (ASD), 8. - including overstrength;8-O;;
7313;Section 2.3 (LRFD), 5. - including overstrength;5-O;;
7314;Section 2.3 (LRFD), 7. - including overstrength;7-O;;
7315;Section 2.4 (ASD), 5. - including overstrength;5-O;;
7316;Section 2.4 (ASD), 6. - including overstrength;6-O;;
7317;Section 2.4 (ASD), 8. - including overstrength;8-O;;
7318;Strength limit state(LRFD); Str.;;
7319;Strength limit state(ASD); Str.;;
7320;Serviceability limit state;Ser.;;
7321;ULS Basic; ULS;;
7322;ULS Special; Spe;;
7323;SLS Serviceability limit state; SLS;;
7324;Strength design(LRFD); STR;;
7325;Serviceability design; SER;;
7326;Strength and stability limit states;Str.;;
7327;Serviceability limit state - Short term effect;Ser.S;;
7328;Serviceability limit state - Long term effect;Ser.L;;
7329;Seismic design(LRFD); SEI;;
7330;Seismic design - overstrength(LRFD); SEIO;;
7331;Ultimate limit state;ULS;;
7332;Serviceability limit state;SLS;;
7333;Chapter 5 - Loads;5.3.1;;
7334;Chapter 5 - Loads, (5.3.1a);3.1a;;
7335;Chapter 5 - Loads, (5.3.1b);3.1b;;
7336;Chapter 5 - Loads, (5.3.1c);3.1c;;
7337;Chapter 5 - Loads, (5.3.1d);3.1d;;
7338;Chapter 5 - Loads, (5.3.1e);3.1e;;
7339;Chapter 5 - Loads, (5.3.1f);3.1f;;
7340;Chapter 5 - Loads, (5.3.1g);3.1g;;
7341;Ultimate limit state;ULS;;
7342;Serviceability limit state;SLS;;
7343;Serviceability limit state - Short term effect;SLS Sh;;
7344;Serviceability limit state - Long term effect;SLS L;;
7345;ULS - One variable action;ULS;;
7346;ULS - All variable actions;ULS´;;
7347;ULS - Accidental;ACC;;
7348;SLS - One variable action;SLS;;
7349;SLS - All variable actions;SLS´;;
7350;Earthquake limit state;E;;
7351;Section 1604.3 (Serviceability), Kcr* D + L;D + L;;
7352;ULS Fundamental; ULS;;
7353;ULS Accidental; ACC;;
7354;ULS - Fundamental combination for earthquake;SEIS;;
7355;SLS - Characteristic combination for earthquake;S ch;;
7356;Effective Seismic Weight;SE/E;;
7357;Seismic Weight; SE/W;;
7361;Fire limit state;Fire;;
7362;SLS - Characteristic base;S Ch;;
7363;SLS - Frequent base;S Fr;;
7364;SLS - Quasi-permanent base;S Qp;;
7365;ULS - Stability;EQU;;
7366;Stability(i) - permanent action only;(i);;
7367;Stability(ii) - permanent and imposed action; (ii);;
7368;Stability(iv) - permanent, wind and imposed action; (iv);;
7369;Stability(v) - permanent, earthquake and imposed action; (v);;
7370;Stability(vi) - permanent, actions given in Clause 4.2.3 and imposed; (vi);;
7371;ULS - Strength;ULS;;
7372;Strength(a) - permanent action only;(a);;
7373;Strength(b) - permanent and imposed action; (b);;
7374;Strength(c) - permanent and long-term imposed action;(c);;
7375;Strength(d) - permanent, wind and imposed action; (d);;
7376;Strength(e) - permanent and wind reversal; (e);;
7377;Strength(f) - permanent, earthquake and imposed action; (f);;
7378;Strength(g) - permanent action, actions given in Clause 4.2.3 and imposed; (g);;
7379;ULS - Strength - Fire;Fire;;
7380;SLS - Serviceability;SLS;;
7381;Serviceability: G + ?sQ;SLS1;;
7382;Serviceability: G + ?lQ;SLS2;;
7383;Serviceability: G + ?sQ or Ws;SLS3;;
7384;Serviceability: G;SLS4;;
7385;Serviceability: Ws;SLS5;;
7386;Serviceability: Ws or Es;SLS6;;
7387;ULS(STR/GEO) - Permanent and transient - Eq. 6.10, gamma G, sup,1 = 1.35; ULS1;;
7388;ULS(STR/GEO) - Permanent and transient - Eq. 6.10, gamma G, sup,2 = 1.20; ULS2;;
7389;ULS(STR/GEO) - Permanent and transient - Eq. 6.10, gamma G, sup,3 = 1.15; ULS3;;
7390;Strength limit state(ASD); Str.;;
7391;Strength limit state(LRFD); Str.;;
7392;Serviceability limit state;Ser.;;
7393;Ultimate limit state;ULS;;
7394;Fire limit state;Fire;;
7395;Serviceability limit state;Ser.;;
7396;Section 2.3 (LRFD), 1. to 5.;2.3;;
7397;Section 2.3 (LRFD), 1.;1;;
7398;Section 2.3 (LRFD), 2.;2;;
7399;Section 2.3 (LRFD), 3.;3;;
7400;Section 2.3 (LRFD), 4.;4;;
7401;Section 2.3 (LRFD), 5.;5;;
7402;Section 2.3 (LRFD), 6. and 7.;2.3E;;
7403;Section 2.3 (LRFD), 6.;6;;
7404;Section 2.3 (LRFD), 7.;7;;
7405;Section 2.3 (LRFD), 6. and 7. - including overstrength;2.3O;;
7406;Section 2.3 (LRFD), 6. - including overstrength;6-O;;
7407;Section 2.3 (LRFD), 7. - including overstrength;7-O;;
7408;Section 2.4 (ASD), 1. to 7.;2.4;;
7409;Section 2.4 (ASD), 1.;1;;
7410;Section 2.4 (ASD), 2.;2;;
7411;Section 2.4 (ASD), 3.;3;;
7412;Section 2.4 (ASD), 4.;4;;
7413;Section 2.4 (ASD), 5.;5;;
7414;Section 2.4 (ASD), 6.;6;;
7415;Section 2.4 (ASD), 7.;7;;
7416;Section 2.4 (ASD), 8. to 10.;2.4E;;
7417;ULS(STR/GEO) - Seismic;ULS;;
7418;Section 2.4 (ASD), 8.;8;;
7419;Section 2.4 (ASD), 9.;9;;
7420;Section 2.4 (ASD), 10.;10;;
7421;Section 2.4 (ASD), 8. and 10. - including overstrength;2.4O;;
7422;Section 2.4 (ASD), 8. - including overstrength;8-O;;
7423;Section 2.4 (ASD), 9. - including overstrength;9-O;;
7424;Section 2.4 (ASD), 10. - including overstrength;10-O;;
7425;Section 2.5 (Extraordinary);2.5;;
7426;Section 2.5 (Extraordinary), 1.;1;;
7427;Section 2.5 (Extraordinary), 2.;2;;
7428;Section 2.6.1 (Structural integrity);2.6.1;;
7429;Section 2.6.1 (Structural integrity), 1.;1;;
7430;Section 2.6.1 (Structural integrity), 2.;2;;
7431;Section 2.6.2 (Structural integrity);2.6.2;;
7432;Section 2.6.2 (Structural integrity), 1.;1;;
7433;Section 2.6.2 (Structural integrity), 2.;2;;
7434;Section 2.6.2 (Structural integrity), 3.;3;;
7435;Strength and stability limit states;Str.;;
7436;Serviceability limit state - Short-term effect; Ser.S;;
7437;Serviceability limit state - Long-term effect; Ser.L;;
7438;Fire limit state;Fire;;
7439;Section 2.3 (LRFD), 6. and 7.;2.3E;;
7440;Section 2.3 (LRFD), 6. and 7. - including overstrength;2.3O;;
7441;Section 2.4 (ASD), 8. to 10.;2.4E;;
7442;Section 2.4 (ASD), 8. and 10. - including overstrength;2.4O;;</DesignSituationType>
  <StadardGroupToAnnexEditions>id;group_concat(reference_id);;
6;6141,6143,6145,6147,6149,6151,6154,6156,6157,6158,6159,6160,6161,6162,6165,6168,6169,6170,6171,6172,6173,6174,6180,6183,6374,6439,6440,6441,6449,6473,6477,6479,6481,6483,6576,6588;;
733;6095,6096,6097,6098,6099,6101,6102,6103,6104,6106,6107,6108,6111,6112,6113,6115,6233,6250,6251,6252,6253,6254,6372,6375,6404,6557,6569,6571,6572,6581,6582,6589,6592,6594,6595;;
1973;6246,6249,6259,6260,6316,6340,6341,6342,6343,6344,6345,6347,6348,6420,6421,6423,6424,6425,6426,6427,6428,6520,6573,6584,6587;;
2575;6255,6256,6274,6275,6276,6277,6278,6279,6280,6281,6282,6283,6284,6285,6286,6287,6288,6289,6290,6291,6292,6293,6294,6442,6443,6444,6445,6446,6447,6448,6450,6453,6476;;
5534;6034,6035,6036,6037,6038,6039,6040,6041,6042,6043,6044,6045,6046,6047,6048,6049,6050,6051,6052,6053,6054,6055,6056,6057,6058,6059,6060,6061,6207,6360,6414,6548;;
5535;6062,6063,6064,6065,6066,6067,6068,6069,6070,6071,6072,6073,6074,6075,6076,6077,6078,6079,6080,6081,6082,6083,6084,6085,6086,6087,6088,6208,6351,6415;;
5536;6089,6209;;
5537;6210;;
5538;6090,6091,6092,6093,6211,6338,6474,6485,6486,6487,6488,6489,6490,6491,6492,6493,6494,6495,6496,6497,6498,6499,6500,6501,6502,6503,6504,6505,6506,6507,6508,6509,6510,6511,6512,6554,6586;;
5539;6324;;
5540;6558;;
5545;6550,6551;;
5546;6379;;
5547;6567;;
5549;6247;;
5550;6378,6405;;
5551;6399;;
5553;6373;;
5555;6388;;
5558;6323,6545;;
5559;6552;;
5560;6265;;
5566;6191,6192,6193,6196,6197,6198,6199,6200,6201,6295,6296,6297,6300,6454,6455,6456,6457,6458,6459,6460,6461,6462,6463,6464,6465,6466,6467,6468,6469,6470,6471,6475;;
5567;6549;;
5571;100014;;
5572;6217;;
5574;100004;;
5576;6232;;
5577;6230;;
5578;6225;;
5579;6226;;
5581;6227;;
5582;6231;;
5583;6235,6236,6237,6238,6555;;
5584;6239,6240,6241,6350,6579;;
5586;6267,6268,6269,6403;;
5587;6273,6361;;
5588;6271,6272;;
5589;6270;;
5590;6317;;
5591;6325;;
5592;6330,6407,6409,6410,6565;;
5593;6331;;
5594;6336;;
5603;6358;;
5605;6364,6419;;
5606;6365;;
5608;6369;;
5609;6370;;
5610;6371,6574;;
5611;6380;;
5612;6386;;
5613;6387;;
5615;6391;;
5616;6398,6559;;
5617;6400;;
5618;6402;;
5619;6406;;
5621;6411;;
5622;6412;;
5623;6429;;
5624;6413;;
5625;6431;;
5626;6432;;
5627;6433;;
5628;6434;;
5629;6435;;
5630;6436;;
5631;6438;;
5635;6513;;
5636;6514;;
5637;6516;;
5638;6517,6518,6521,6522,6523,6524,6525,6526,6527,6528,6529,6530,6531,6532,6533,6534,6535,6536,6537,6538,6539,6540,6541,6542,6543,6544;;
5639;6546;;
5640;6547,6580;;
5641;6553;;
5642;6556;;
5645;6560;;
5646;6561;;
5647;6562;;
5648;6563;;
5649;6564;;
5650;6566;;
5651;6568;;
5652;6570;;
5653;6575;;
5654;6577;;
5655;6578;;
5658;6590;;
100005;100005;;
100008;100008;;
100015;100015;;</StadardGroupToAnnexEditions>
  <AnnexEditionsToActionCategory>id;group_concat(actionCategory_id);;
6034;11,19,21,32,33,34,35,36,42,43,47,48,49,53,54,61,71,101,111,6345,6352;;
6035;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6036;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6037;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6038;11,12,19,21,32,33,34,35,36,42,43,44,54,53,61,71,81,91,101,111,6345,6352;;
6039;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6040;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6041;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6042;11,19,21,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6043;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6044;11,19,21,32,33,34,35,36,42,43,44,61,71,101,111,6345,6352;;
6045;11,12,19,21,32,33,34,35,36,42,43,44,54,61,71,81,98,101,111,6345,6352;;
6046;11,19,21,32,33,34,35,36,42,43,44,54,61,71,101,111,6345,6352;;
6047;11,19,21,32,33,34,35,36,42,43,44,54,99,61,71,101,111,6345,6352;;
6048;11,19,21,32,33,34,35,36,42,43,44,45,46,53,54,134,61,71,101,111,6345,6352;;
6049;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6050;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6051;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6052;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6053;11,19,21,32,33,34,35,36,42,43,44,56,57,58,59,55,61,71,101,111,6345,6352;;
6054;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6055;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6056;11,19,21,32,33,34,35,36,42,43,44,61,71,101,111,6345,6352;;
6057;11,19,21,32,33,34,35,36,42,43,44,131,132,133,61,71,101,111,6345,6352;;
6058;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6059;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6060;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6061;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6062;11,19,21,32,33,34,35,36,42,43,47,48,49,53,54,61,71,101,111,6345,6352;;
6063;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6064;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6065;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6066;11,12,19,21,32,33,34,35,36,42,43,44,54,53,61,71,81,91,101,111,6345,6352;;
6067;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6068;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6069;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6070;11,19,21,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6071;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6072;11,12,19,21,32,33,34,35,36,42,43,44,54,61,71,81,98,101,111,6345,6352;;
6073;11,19,21,32,33,34,35,36,42,43,44,54,61,71,101,111,6345,6352;;
6074;11,19,21,32,33,34,35,36,42,43,44,54,99,61,71,101,111,6345,6352;;
6075;11,19,21,32,33,34,35,36,42,43,44,45,46,53,54,134,61,71,101,111,6345,6352;;
6076;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6077;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6078;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6079;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6080;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6081;11,19,21,32,33,34,35,36,42,43,44,56,57,58,59,55,61,71,101,111,6345,6352;;
6082;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6083;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6084;11,19,21,32,33,34,35,36,42,43,44,131,132,133,61,71,101,111,6345,6352;;
6085;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6086;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6087;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6088;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6089;11,12,18,19,21,240,241,242,243,253,32,33,34,35,36,42,43,44,54,53,61,71,81,91,101,111,6345,6352;;
6207;11,19,21,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6208;11,19,21,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6209;11,18,21,240,241,242,243,253,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6210;11,21,32,33,34,35,36,42,43,44,52,53,54,61,71,89,90,101,111,6345,6352;;
6225;11,19,21,32,33,34,35,36,42,43,44,51,61,71,82,83,84,85,86,101,111,6345,6352;;
6226;11,19,21,32,33,34,35,36,42,43,44,51,61,71,82,83,84,85,86,101,111,6345,6352;;
6227;267,268,269,21,32,33,34,35,291,292,293,294,53,54,61,71,90,101,111,6345,6352;;
6230;14,28,64,72,113,6345,6353;;
6232;11,6345;;
6235;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6236;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6237;14,13,112,92,93,87,28,29,94,60,22,62,63,105,6345,6353;;
6238;14,13,116,6351,92,93,87,28,29,30,94,60,22,62,63,105,6345,6353;;
6239;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6240;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6241;14,13,112,92,93,87,28,29,94,60,22,62,63,105,6345,6353;;
6267;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6268;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6269;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6270;261,262,263,264,265,266,140,39,71,61,40,104,6345,6352;;
6271;14,112,88,28,21,135,73,62,6345,6353;;
6272;14,112,88,28,21,135,73,62,6345,6353;;
6273;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6317;15,37,65,114,102,6345,6354;;
6325;16,38,66,97,6345,6355;;
6331;270,271,272,273,23,274,6260,6261,6262,6263,6264,6265,6266,6267,6268,6269,6270,6271,6272,6273,6274,6275,6276,61,6277,6278,6279,6280,6281,6282,6283,6284,6285,6286,101,111,6345,6352;;
6336;14,112,88,28,21,135,73,62,6345,6353;;
6350;14,13,116,6353,6351,92,93,87,28,29,30,94,60,22,62,63,105,6345;;
6351;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6358;6287,6288,6289,21,32,33,34,35,36,42,43,6290,6291,6292,61,54,53,71,101,111,6345,6352;;
6360;11,19,21,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6361;14,13,112,92,93,87,28,29,94,60,22,62,63,6345,6353;;
6380;6314,6315,6316,6317,6318,6319,6320,21,6321,6322,6323,6324,6325,6326,6327,6328,6329,6330,6332,6333,6334,6335,6336,6337,6338,6339,6340,6352,6369,6345;;
6403;14,13,112,92,93,87,28,29,94,60,73,62,63,21,6345,6353;;
6414;11,19,21,32,33,34,35,36,42,43,44,131,132,133,61,71,101,111,6345,6352;;
6415;11,19,21,32,33,34,35,36,42,43,44,131,132,133,61,71,101,111,6345,6352;;
6435;11,6346,6347,6348,6373,6345;;
6436;6287,6288,6289,21,32,33,34,35,36,42,43,6290,6291,6292,61,54,53,71,101,111,6345,6352;;
6514;11,21,171,172,173,174,175,176,177,178,179,180,181,182,183,341,184,342,185,186,188,189,190,191,343,344,192,193,221,222,223,224,225,226,227,228,231,232,233,345,234,235,236,346,167,168,169,170,136,137,138,67,76,101,6349,6350,6345,6352;;
6516;11,21,171,172,173,174,175,176,177,178,179,180,181,182,183,341,184,342,185,186,188,189,190,191,343,344,192,193,221,222,223,224,225,226,227,228,231,232,233,345,234,235,236,346,167,168,169,170,136,137,138,67,76,101,6349,6350,6345,6352;;
6517;11,19,21,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6518;11,19,21,32,33,34,35,36,42,43,47,48,49,53,54,61,71,101,111,6345,6352;;
6521;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6522;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6523;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6524;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6525;11,12,19,21,32,33,34,35,36,42,43,44,54,53,61,71,81,91,101,111,6345,6352;;
6526;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6527;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6528;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6529;11,19,21,32,33,34,35,36,42,43,44,52,53,54,61,71,101,111,6345,6352;;
6530;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6531;11,12,19,21,32,33,34,35,36,42,43,44,54,61,71,81,98,101,111,6345,6352;;
6532;11,19,21,32,33,34,35,36,42,43,44,54,99,61,71,101,111,6345,6352;;
6533;11,19,21,32,33,34,35,36,42,43,44,45,46,53,54,134,61,71,101,111,6345,6352;;
6534;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6535;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6536;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6537;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6538;11,19,21,32,33,34,35,36,42,43,44,56,57,58,59,55,61,71,101,111,6345,6352;;
6539;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6540;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6541;11,19,21,32,33,34,35,36,42,43,44,131,132,133,61,71,101,111,6345,6352;;
6542;11,19,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345,6352;;
6543;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6544;11,19,21,32,33,34,35,36,42,43,44,53,54,61,71,101,111,6345,6352;;
6546;11,6352,6356,6357,6358,6359,6361,6362,6363,6364,6365,6366,6367,6368,6345;;
6548;11,19,6352,21,32,33,34,35,36,42,43,44,51,61,71,101,111,6345;;
6555;14,13,116,6351,92,93,87,6370,6371,28,29,30,94,60,22,62,63,6372,105,6345,6353;;
6579;14,13,116,6351,92,93,87,6370,6371,28,29,30,94,60,22,62,63,6372,105,6345,6353;;</AnnexEditionsToActionCategory>
  <AnnexEditionsToDesignSituationType>id;group_concat(designSituationType_id);;
12;6145,6155,6194,6195,6326,6327,6328,7417;;
17;6145,6155,6193,6194,6195,6326,7220;;
4311;6145,6155,6194,6195,6326,6327,6328,7417;;
4377;6145,6155,6193,6326,7218,7219,7220;;
4380;6145,6155,6193,6195,6200,6326,7220;;
5860;7122,7127,7296;;
6034;6122,6193,6194,6195,6994,6997,7007,7011,7014,7273;;
6035;6122,6193,6194,6195,6993,6997,7007,7008,7010,7014,7273,7285,7286;;
6036;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6037;6122,6193,6194,6195,6993,6997,7007,7010,7014,7273;;
6038;6122,6193,6194,6195,6993,6994,6995,6996,6997,7007,7010,7011,7012,7013,7014,7273;;
6039;6122,6193,6194,6195,6993,6994,6997,7008,7010,7011,7014,7273;;
6040;6122,6193,6194,6195,6993,6997,7007,7008,7010,7014,7273;;
6041;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6042;6122,6155,6193,6194,6195,6993,6997,7005,7007,7008,7010,7014,7273;;
6043;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6044;6122,6193,6194,6195,6993,6997,7007,7008,7010,7014,7273;;
6045;6122,6193,6194,6195,6993,6997,7007,7008,7010,7014,7273;;
6046;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6047;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6048;6122,6193,6194,6195,6993,6994,6997,7007,7010,7011,7014,7273;;
6049;6122,6193,6194,6195,6993,6997,7007,7010,7014,7273;;
6050;6122,6145,6193,6194,6195,6997,6998,7008,7014,7273;;
6051;6122,6193,6194,6195,6993,6994,6997,7007,7010,7011,7014,7273;;
6052;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6053;6122,6145,6193,6194,6195,6997,6998,7008,7014,7273;;
6054;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6055;6122,6193,6194,6195,6993,6994,6997,7007,7010,7011,7014,7273;;
6056;6122,6193,6194,6195,6993,6997,7007,7008,7010,7014,7273;;
6057;6122,6193,6194,6195,6993,6997,7007,7008,7010,7014,7273;;
6058;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6059;6122,6193,6194,6195,6993,6994,6997,7008,7010,7011,7014,7273;;
6060;6122,6193,6194,6195,6993,6994,6997,7007,7008,7009,7010,7011,7014,7273;;
6061;6122,6193,6194,6195,6993,6994,6997,7007,7010,7011,7014,7273;;
6062;6122,6193,6195,6994,6997,7007,7011,7014,7273;;
6063;6122,6193,6195,6993,6997,7007,7008,7010,7014,7273,7285,7286;;
6064;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6065;6122,6193,6195,6993,6997,7007,7010,7014,7273;;
6066;6122,6193,6195,6200,6993,6994,6995,6996,6997,7007,7010,7011,7012,7013,7014,7273;;
6067;6122,6193,6195,6993,6994,6997,7008,7010,7011,7014,7273;;
6068;6122,6193,6195,6993,6997,7007,7008,7010,7014,7273;;
6069;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6070;6122,6155,6193,6195,6993,6997,7005,7007,7008,7010,7014,7273;;
6071;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6072;6122,6193,6195,6993,6997,7007,7008,7010,7014,7273;;
6073;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6074;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6075;6122,6193,6195,6993,6994,6997,7007,7010,7011,7014,7273;;
6076;6122,6193,6195,6993,6997,7007,7010,7014,7273;;
6077;6122,6145,6193,6195,6997,6998,7008,7014,7273;;
6078;6122,6195,6993,6994,6997,7007,7010,7011,7014,7066,7067,7273;;
6079;6122,6193,6195,6200,6993,6994,6997,7007,7010,7011,7014,7273;;
6080;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6081;6122,6145,6193,6195,6997,6998,7008,7014,7273;;
6082;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6083;6122,6193,6195,6993,6994,6997,7007,7010,7011,7014,7273;;
6084;6122,6193,6195,6993,6997,7007,7008,7010,7014,7273;;
6085;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6086;6122,6193,6195,6993,6994,6997,7007,7008,7009,7010,7011,7014,7273;;
6087;6122,6195,6993,6994,6997,7007,7008,7009,7010,7011,7014,7073,7074,7273;;
6088;6122,6193,6195,6993,6994,6997,7007,7010,7011,7014,7273;;
6089;6122,6193,6194,6195,6993,6994,6995,6996,6997,7007,7010,7011,7012,7013,7014;;
6095;6145,6155,6194,6195,6326,6327,6328;;
6096;6145,6155,6194,6195,6326,6327,6328;;
6097;6145,6155,6194,6195,6326,6327,6328,7417;;
6098;6145,6155,6194,6195,6326,6327,6328;;
6099;6145,6155,6194,6195,6326,6327,6328;;
6101;6145,6155,6194,6195,6326,6327,6328;;
6102;6145,6155,6194,6195,6326,6327,6328;;
6103;6145,6155,6194,6195,6326,6327,6328;;
6104;6145,6155,6194,6195,6326,6327,6328;;
6106;6145,6155,6194,6195,6326,6327,6328;;
6107;6145,6155,6194,6195,6326,6327,6328;;
6108;6145,6155,6194,6195,6326,6327,6328;;
6111;6145,6155,6194,6195,6326,6327,6328;;
6112;6145,6155,6194,6195,6326,6327,6328;;
6113;6145,6155,6194,6195,6326,6327,6328;;
6115;6145,6155,6194,6195,6326,6327,6328;;
6141;6145,6155,6193,6194,6195,6326,7220;;
6143;6145,6155,6193,6194,6195,6326,7220;;
6145;6145,6155,6193,6194,6195,6326,7220;;
6147;6145,6155,6193,6194,6195,6326,7220;;
6149;6145,6155,6193,6194,6195,6326,7220;;
6151;6145,6155,6193,6194,6195,6326,7220;;
6154;6145,6155,6193,6194,6195,6326,7220;;
6156;6145,6155,6193,6194,6195,6326,7220;;
6157;6145,6155,6193,6194,6195,6326,7220;;
6158;6145,6155,6193,6194,6195,6326,7220;;
6159;6145,6155,6193,6194,6195,6326,7220;;
6160;6145,6155,6193,6194,6195,6326,7220;;
6161;6145,6155,6193,6194,6195,6326,7220;;
6162;6145,6155,6193,6194,6195,6326,7220;;
6165;6145,6155,6193,6194,6195,6326,7220;;
6168;6145,6155,6193,6194,6195,6326,7220;;
6169;6145,6155,6193,6194,6195,6326,7220;;
6170;6145,6155,6193,6194,6195,6326,7220;;
6171;6145,6155,6193,6194,6195,6326,7220;;
6172;6145,6155,6193,6194,6195,6326,7220;;
6173;6145,6155,6193,6194,6195,6326,7220;;
6174;6145,6155,6193,6194,6195,6326,7220;;
6180;6145,6155,6193,6194,6195,6326,7220;;
6183;6145,6155,6193,6194,6195,6326,7220;;
6191;6145,6193,6194,6195,6326,7220;;
6192;6145,6193,6194,6195,6326,7220;;
6193;6145,6193,6194,6195,6326,7220;;
6196;6145,6193,6194,6200,6326,7220;;
6197;6145,6193,6194,6195,6326,7220;;
6198;6145,6193,6194,6195,6326,7220;;
6199;6145,6193,6194,6195,6326,7220;;
6200;6145,6193,6194,6200,6326,7220;;
6201;6145,6193,6194,6195,6326,7220;;
6207;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6208;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6209;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014;;
6210;6122,6193,6194,6195,6993,6994,6997,7034,7035,7036,7037,7038,7039,7040,7041,7042,7043,7044,7045,7046,7047,7048,7049,7050,7051,7052,7053,7054,7055,7056,7057,7058,7059,7060,7061,7273;;
6225;6194,6195,6999,7000,7001,7016,7017,7018,7027,7028,7029,7068,7071,7282;;
6226;6194,6195,6999,7000,7001,7016,7017,7018,7027,7028,7029,7068,7071,7268,7282;;
6227;6122,6193,6194,6195,6993,6997,7007,7010,7014;;
6230;7092,7213,7214,7215,7356;;
6233;6145,6155,6194,6195,6326,6327,6328;;
6235;7075,7076,7077,7078,7079,7080,7081,7082,7083,7084,7085,7086,7087,7088,7089,7090,7091,7313,7314,7315,7316,7317,7356;;
6236;7075,7076,7077,7078,7079,7080,7081,7082,7083,7084,7085,7086,7087,7088,7089,7090,7091,7313,7314,7315,7316,7317,7356;;
6237;7138,7139,7140,7141,7142,7143,7144,7145,7146,7147,7148,7149,7150,7151,7152,7153,7154,7155,7156,7157,7158,7308,7309,7310,7311,7312,7356;;
6238;7139,7140,7141,7142,7147,7148,7149,7150,7154,7156,7157,7158,7196,7197,7198,7199,7200,7201,7202,7203,7204,7205,7206,7207,7208,7209,7210,7211,7212,7303,7304,7305,7306,7307,7356,7439,7440,7441,7442;;
6239;7075,7076,7077,7078,7079,7080,7081,7082,7083,7084,7085,7086,7087,7088,7089,7090,7091,7356;;
6240;7075,7076,7077,7078,7079,7080,7081,7082,7083,7084,7085,7086,7087,7088,7089,7090,7091,7356;;
6241;7138,7139,7140,7141,7142,7143,7144,7145,7146,7147,7148,7149,7150,7151,7152,7153,7154,7155,7156,7157,7158,7356;;
6247;7265,7266,7267,7301,7302;;
6250;6145,6155,6194,6195,6326,6327,6328,7417;;
6251;6145,6155,6194,6195,6326,6327,6328;;
6252;6145,6155,6194,6195,6326,6327,6328;;
6253;6145,6155,6194,6195,6326,6327,6328;;
6254;6145,6155,6194,6195,6326,6327,6328;;
6255;6145,6155,6193,6326,7218,7219,7220;;
6256;6145,6155,6193,6195,6200,6326,7220;;
6265;7131,7241,7242,7243,7244;;
6267;7221,7222,7223,7224,7225,7226,7227,7228,7229,7230,7231,7232,7233,7234,7235,7356;;
6268;7096,7097,7098,7099,7100,7101,7102,7103,7104,7105,7106,7107,7108,7109,7110,7356;;
6269;7159,7160,7161,7162,7163,7164,7165,7166,7356;;
6270;6194,6195,7022,7023,7024,7071;;
6271;7131,7132,7133,7134,7135,7136,7137,7356;;
6272;7131,7132,7133,7134,7135,7136,7238,7239,7240,7356;;
6273;7167,7168,7169,7170,7171,7172,7173,7174,7175,7176,7177,7178,7179,7180,7181,7182,7183,7184,7185,7186,7187,7188,7189,7190,7191,7192,7193,7194,7195,7356;;
6274;6145,6155,6193,6326,7218,7219,7220;;
6275;6145,6155,6193,6326,7218,7219,7220;;
6276;6145,6155,6193,6326,7218,7219,7220;;
6277;6145,6155,6193,6326,7218,7219,7220;;
6278;6145,6155,6193,6326,7218,7219,7220;;
6279;6145,6155,6193,6326,7218,7219,7220;;
6280;6145,6155,6193,6326,7218,7219,7220;;
6281;6145,6155,6193,6326,7218,7219,7220;;
6282;6145,6155,6193,6326,7218,7219,7220;;
6283;6145,6155,6193,6326,7218,7219,7220;;
6284;6145,6155,6193,6326,7218,7219,7220;;
6285;6145,6155,6193,6326,7218,7219,7220;;
6286;6145,6155,6193,6326,7218,7219,7220;;
6287;6145,6155,6193,6326,7218,7219,7220;;
6288;6145,6155,6193,6326,7218,7219,7220;;
6289;6145,6155,6193,6326,7218,7219,7220;;
6290;6145,6155,6193,6326,7218,7219,7220;;
6291;6145,6155,6193,6326,7218,7219,7220;;
6292;6145,6155,6193,6326,7218,7219,7220;;
6293;6145,6155,6195,6326,7073,7074,7220;;
6294;6145,6155,6193,6326,7218,7219,7220;;
6295;6145,6193,6194,6195,6326,7220;;
6296;6145,6193,6194,6195,6326,7220;;
6297;6145,6193,6194,6195,6326,7220;;
6300;6145,6193,6194,6195,6326,7220;;
6317;7111,7112,7113,7114,7115,7116,7117,7118,7119,7120,7121,7357;;
6323;6145,6155,6194,6195,6326,7071,7268;;
6325;7122,7123,7124,7125,7126,7127,7128,7129,7130;;
6331;6122,7245,7246,7247,7248,7249,7250,7282;;
6336;7251,7253,7254,7255,7257,7258,7259,7260,7261,7262,7263,7356;;
6350;7139,7140,7141,7142,7147,7148,7149,7150,7154,7156,7157,7158,7192,7194,7196,7197,7198,7199,7200,7201,7202,7203,7204,7205,7206,7207,7208,7209,7210,7211,7212,7284,7351,7356,7439,7441;;
6351;6122,6193,6195,6993,6994,6997,7008,7010,7011,7014,7273;;
6358;7274,7275,7276,7277,7278,7279,7280,7281,7282;;
6360;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6361;7167,7168,7169,7170,7171,7172,7173,7174,7175,7176,7177,7178,7179,7180,7181,7182,7183,7184,7185,7186,7187,7188,7189,7190,7191,7192,7194,7195,7284,7356;;
6372;6145,6155,6194,6195,6326,6327,6328;;
6373;7251,7259;;
6374;6145,6155,6193,6194,6195,6326,7220;;
6375;6145,6155,6194,6195,6326,6327,6328;;
6378;7251,7259,7350;;
6379;7111,7118;;
6380;7321,7322,7323;;
6388;7127,7251;;
6391;6155,6326,7259;;
6398;7324,7325,7329;;
6399;7326,7327,7328;;
6400;7331,7332,7350;;
6402;7341,7342,7343,7344;;
6403;7333,7334,7335,7336,7337,7338,7339,7340,7356;;
6404;6145,6155,6194,6195,6326,6327,6328;;
6405;7251,7259,7350;;
6414;6122,6193,6194,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6415;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273;;
6431;6145,6155,6194,6195,6326,6327,6328;;
6432;6145,6155,6193,6194,6195,6326,7220;;
6433;6145,6155,6193,6326,7218,7219,7220;;
6435;7345,7346,7347,7348,7349;;
6436;7274,7275,7276,7277,7279,7280,7281,7282;;
6439;6145,6155,6193,6194,6195,6326,7220;;
6440;6145,6155,6193,6194,6195,6326,7220;;
6441;6145,6155,6193,6194,6195,6326,7220;;
6442;6145,6155,6193,6195,6200,6326,7220;;
6443;6145,6155,6193,6326,7218,7219,7220;;
6444;6145,6155,6193,6326,7218,7219,7220;;
6445;6145,6155,6193,6326,7218,7219,7220;;
6446;6145,6155,6193,6326,7218,7219,7220;;
6447;6145,6155,6193,6326,7218,7219,7220;;
6448;6145,6155,6193,6326,7218,7219,7220;;
6449;6145,6155,6193,6194,6195,6326,7220;;
6450;6145,6155,6194,6195,6326,7071,7220;;
6453;6145,6155,6193,6326,7218,7219,7220;;
6454;6145,6193,6194,6195,6326,7220;;
6455;6145,6193,6194,6195,6326,7220;;
6456;6145,6193,6194,6195,6326,7220;;
6457;6145,6193,6194,6195,6326,7220;;
6458;6145,6193,6194,6195,6326,7220;;
6459;6145,6193,6194,6195,6326,7220;;
6460;6145,6193,6194,6195,6326,7220;;
6461;6145,6193,6194,6195,6326,7220;;
6462;6145,6193,6194,6195,6326,7220;;
6463;6145,6193,6194,6195,6326,7220;;
6464;6145,6193,6194,6195,6326,7220;;
6465;6145,6193,6194,6195,6326,7220;;
6466;6145,6193,6194,6195,6326,7220;;
6467;6145,6193,6194,6195,6326,7220;;
6468;6145,6193,6194,6195,6326,7220;;
6469;6145,6193,6194,6195,6326,7220;;
6470;6145,6193,6194,6195,6326,7220;;
6471;6145,6193,6194,6195,6326,7220;;
6473;6145,6155,6193,6194,6195,6326,7220;;
6475;6145,6193,6194,6195,6326,7220;;
6476;6145,6155,6193,6326,7218,7219,7220;;
6477;6145,6155,6193,6194,6195,6326,7220;;
6479;6145,6155,6193,6194,6195,6326,7220;;
6481;6145,6155,6193,6194,6195,6326,7220;;
6483;6145,6155,6193,6194,6195,6326,7220;;
6514;6193,6194,6195,7282,7352,7353,7354,7355;;
6516;6193,6194,6195,7002,7003,7019,7020,7282,7354,7355;;
6517;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6518;6122,6193,6195,6994,6997,7007,7011,7014,7273,7363,7364;;
6521;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6522;6122,6193,6195,6993,6997,7007,7008,7010,7014,7273,7285,7286,7363,7364;;
6523;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6524;6122,6193,6195,6993,6997,7007,7010,7014,7273,7363,7364;;
6525;6122,6193,6195,6200,6993,6994,6995,6996,6997,7007,7010,7011,7012,7013,7014,7273,7363,7364;;
6526;6122,6193,6195,6993,6994,6997,7008,7010,7011,7014,7273,7363,7364;;
6527;6122,6193,6195,6993,6997,7007,7008,7010,7014,7273,7363,7364;;
6528;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6529;6122,6155,6193,6195,6993,6997,7005,7007,7008,7010,7014,7273,7363,7364;;
6530;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6531;6122,6193,6195,6993,6997,7007,7008,7010,7014,7273,7363,7364;;
6532;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6533;6122,6193,6195,6993,6994,6997,7007,7010,7011,7014,7273,7362,7363,7364;;
6534;6122,6193,6195,6993,6997,7007,7010,7014,7273,7363,7364;;
6535;6122,6145,6193,6195,6997,6998,7008,7014,7273,7363,7364;;
6536;6122,6193,6195,6200,6993,6994,6997,7007,7010,7011,7014,7273,7363,7364;;
6537;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6538;6122,6145,6193,6195,6997,6998,7008,7014,7273,7363,7364;;
6539;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6540;6122,6193,6195,6993,6994,6997,7007,7010,7011,7014,7273,7363,7364;;
6541;6122,6193,6195,6993,6994,6997,7007,7008,7010,7011,7014,7273,7363,7364;;
6542;6122,6193,6195,6993,6994,6997,7008,7010,7011,7014,7273,7363,7364;;
6543;6122,6195,6993,6994,6997,7007,7008,7009,7010,7011,7014,7073,7074,7273,7362,7363,7364;;
6544;6122,6193,6195,6993,6994,6997,7007,7010,7011,7014,7273,7363,7364;;
6545;6145,6155,6194,6195,6326,7071,7268;;
6546;7365,7366,7367,7368,7369,7370,7371,7372,7373,7374,7375,7376,7377,7378,7379,7380,7381,7382,7383,7384,7385,7386;;
6548;6122,6193,6194,6195,6993,6997,7010,7014,7273,7387,7388,7389;;
6549;7318,7319,7320;;
6550;7269,7270,7271,7297,7298,7299,7300;;
6551;7269,7270,7271,7297,7298,7299,7300;;
6552;7361,7390,7391,7392;;
6553;7393,7394,7395;;
6555;7356,7396,7397,7398,7399,7400,7401,7402,7403,7404,7405,7406,7407,7408,7409,7410,7411,7412,7413,7414,7415,7416,7418,7419,7420,7421,7422,7423,7424,7425,7426,7427,7428,7429,7430,7431,7432,7433,7434;;
6556;7251,7259,7269,7270,7297,7298,7299,7300,7350;;
6557;6145,6155,6194,6195,6326,6327,6328;;
6559;7324,7325,7329;;
6562;7435,7436,7437,7438;;
6567;6193,6194,6326,7071;;
6569;6145,6155,6194,6195,6326,6327,6328;;
6571;6145,6155,6194,6195,6326,6327,6328;;
6572;6145,6155,6194,6195,6326,6327,6328;;
6576;6145,6155,6193,6194,6195,6326,7220;;
6579;7192,7194,7284,7351,7356,7396,7397,7398,7399,7400,7401,7402,7403,7404,7408,7409,7410,7411,7412,7413,7414,7415,7416,7418,7419,7420,7425,7426,7427,7428,7429,7430,7431,7432,7433,7434;;
6581;6145,6155,6194,6195,6326,6327,6328;;
6582;6145,6155,6194,6195,6326,6327,6328,7417;;
6588;6145,6155,6193,6194,6195,6326,7220;;
6589;6145,6155,6194,6195,6326,6327,6328,7417;;
6592;6145,6155,6194,6195,6326,6327,6328,7417;;
6594;6145,6155,6194,6195,6326,6327,6328,7417;;
6595;6145,6155,6194,6195,6326,6327,6328,7417;;</AnnexEditionsToDesignSituationType>
</StandardGroupSource>";

        /// <summary>
        /// Runs once, before the first access to any static member, and after every static field
        /// initializer, so the dictionaries and StandardSourceXml already exist here. The six loads
        /// run in a fixed sequence. An exception in one load stops all later loads, leaving those
        /// maps empty while earlier ones stay filled.
        /// </summary>
        static UtilitiesDataSource()
        {
            // Catches every loading error so the type itself still initializes. If an exception
            // escaped a static constructor, every later use of the class would throw
            // TypeInitializationException instead of finding empty or partial maps.
            try
            {
                {
                    // XDocument.Parse decodes entities such as "&lt;" and "&gt;" into "<" and ">".
                    // A malformed XML string throws XmlException here, before any map is filled.
                    XElement dataXmlElement = XDocument.Parse(StandardSourceXml).Element("StandardGroupSource");
                    // Element returns null when no child has that exact name. The null only
                    // surfaces as a NullReferenceException when its Value is read in the
                    // ObtainDataSource calls below, and the catch block then handles it.
                    XElement dataStandardGroupElement = dataXmlElement.Element("StandardGroup");
                    XElement dataActionCategoryElement = dataXmlElement.Element("ActionCategory");
                    XElement dataDesignSituationTypeElement = dataXmlElement.Element("DesignSituationType");
                    // The requested name "StadardGroupToAnnexEditions" must match the XML tag
                    // spelled the same way. Correcting the spelling in only one of the two places
                    // makes this lookup return null.
                    XElement dataStadardGroupToAnnexEditionsElement = dataXmlElement.Element("StadardGroupToAnnexEditions");
                    XElement dataAnnexEditionsToActionCategoryElement = dataXmlElement.Element("AnnexEditionsToActionCategory");
                    XElement dataAnnexEditionsToDesignSituationTypeElement = dataXmlElement.Element("AnnexEditionsToDesignSituationType");
                    // A split count of 2 is needed because group records carry only an id and a
                    // name. With the default of 3, every group record in the data would fail the
                    // field-count check and be skipped, leaving the map empty without any error.
                    ObtainDataSource(StandardGroupSource, dataStandardGroupElement.Value, 2);
                    // Three fields plus the action-category flag make each value "name |
                    // abbreviation". For example, "12;Permanent - small fluctuations; G*" becomes
                    // "Permanent - small fluctuations | G*".
                    ObtainDataSource(ActionCategorySource, dataActionCategoryElement.Value, 3, true);
                    // Uses the defaults: three fields are required, and only the trimmed name is
                    // kept as the value.
                    ObtainDataSource(DesignSituationTypeSource, dataDesignSituationTypeElement.Value);
                    // For sorted-set maps, the split count and flag arguments are ignored;
                    // ObtainDataSource requires exactly two fields, an id and a comma list. Group
                    // 5536's record "5536;6089,6209" becomes 5536 → {6089, 6209}.
                    ObtainDataSource(StandardGroupToEditionsSource, dataStadardGroupToAnnexEditionsElement.Value);
                    // Loaded independently of the maps above; the sequence matters only because a
                    // failure here prevents the design situation map on the next line from
                    // loading.
                    ObtainDataSource(EditionToActionCategorySource, dataAnnexEditionsToActionCategoryElement.Value);
                    // Last load, so a failure anywhere earlier leaves this map empty. In that case
                    // GetActionOrDesignSelection returns no design situations for any group.
                    ObtainDataSource(EditionToDesignSituationTypeSource, dataAnnexEditionsToDesignSituationTypeElement.Value);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, at Error level, through
                // RhinoZennefenPlugin.Logger.Write; the exception type and stack trace are not
                // passed on. Nothing is rethrown, so callers cannot tell a failed load from a
                // group with no entries, except by checking whether the maps are empty.
                RhinoZennefenPlugin.Logger.Write(ex.Message, RhinoZennefenPlugin.LogLevel.Error);
            }
        }

        /// <summary>
        /// Resolves a standard group id to display entries in three steps. First it gets the
        /// group's edition ids. Next it takes the union of the ids those editions list, in the
        /// action or design-situation edition map. Finally it keeps the entries of the matching
        /// id-to-text map whose ids are in that union. Group 5577 gives edition {6230}, then action
        /// ids 14, 28, 64, 72, 113, 6345 and 6353, then seven entries such as 14 → "Dead load | D".
        /// A new dictionary is returned, so callers may change it without affecting the shared
        /// maps.
        /// </summary>
        public static Dictionary<int, string> GetActionOrDesignSelection(int standardGroupKey, bool forDesignSituation = false)
        {
            // Starts empty so that an unknown group yields an empty dictionary rather than null;
            // callers can enumerate the result without a null check.
            var result = new Dictionary<int, string>();
            // Also true for every key when the static constructor failed before this map was
            // filled, so every call then returns an empty result.
            if (!StandardGroupToEditionsSource.ContainsKey(standardGroupKey))
            {
                return result;
            }

            // The group's edition ids, as shared by the static map. This method only reads the set
            // and never changes it.
            var standardEdition = StandardGroupToEditionsSource[standardGroupKey];
            // A sorted set collapses ids listed by more than one edition. For group 5536, editions
            // 6089 and 6209 both list design situation 6122, but it is kept once.
            var categoriesIds = new SortedSet<int>();
            // Defaults to the action category edition map; the flag on the next line swaps in the
            // design situation map, so one loop serves both kinds of request.
            var annexEditionsToCategory = EditionToActionCategorySource;
            if (forDesignSituation)
            {
                annexEditionsToCategory = EditionToDesignSituationTypeSource;
            }

            // Walks the whole chosen edition map and tests each edition against the group's set.
            // Editions of the group that have no entry in this map are never visited and
            // contribute nothing. This is why group 6, whose editions are absent from the action
            // map, returns no action categories.
            foreach (var e in annexEditionsToCategory)
            {
                // Contains on the sorted set is a logarithmic lookup, so the loop's cost grows
                // with the size of the edition map rather than with the group's edition count.
                if (standardEdition.Contains(e.Key))
                {
                    // Copies the edition's id set to a list, then adds each id to the union.
                    // SortedSet.Add ignores an id that is already present, so overlapping editions
                    // cause no error.
                    e.Value.ToList().ForEach((int id) =>
                    {
                        // Builds the union across editions. For group 5536, 6089's design
                        // situation list gains 7008 from 6209, giving 16 ids in total.
                        categoriesIds.Add(id);
                    });
                }
            }

            // The name map must match the edition map chosen above. Looking up design situation
            // ids in ActionCategorySource would mostly miss, or would pick unrelated names for ids
            // that happen to exist in both.
            if (!forDesignSituation)
            {
                // Keeps only action categories whose id is in the union. Ids in the union that
                // have no entry in ActionCategorySource are dropped without notice. The entries
                // come out in the enumeration sequence of ActionCategorySource, not in the numeric
                // sequence of the sorted id set.
                result = ActionCategorySource.Where((a) => categoriesIds.Contains(a.Key)).ToDictionary((p) => p.Key, (p) => p.Value);
            }
            else
            {
                // Same filter over design situation names. For group 5536, all 16 collected ids
                // exist in DesignSituationTypeSource, so 16 entries come back, such as 6122 →
                // "ULS(EQU) - Permanent and transient".
                result = DesignSituationTypeSource.Where((a) => categoriesIds.Contains(a.Key)).ToDictionary((p) => p.Key, (p) => p.Value);
            }

            // Either the empty dictionary created at the start or a freshly built filtered copy;
            // the shared maps are never returned directly.
            return result;
        }

        /// <summary>
        /// Parses one element's record text into the given dictionary, choosing the parse mode from
        /// the dictionary's runtime type. splitCount is the exact number of ";" fields a text
        /// record must have. isActionCategory appends the third field to the name. Both parameters
        /// apply only to Dictionary&lt;int, string&gt; targets. Any parse or insert failure
        /// propagates to the caller.
        /// </summary>
        private static void ObtainDataSource(object dictionarySource, string record, int splitCount = 3, bool isActionCategory = false)
        {
            // StringSplitOptions.None keeps every piece, including the empty or whitespace-only
            // piece after a final ";;". Every piece after the first begins with the line break
            // that followed the previous ";;". int.Parse accepts that leading whitespace under its
            // default number style, so the ids still parse.
            var records = record.Split(new string[] { ";;" }, StringSplitOptions.None);
            // Declared dynamic so a single Add call binds at runtime to either dictionary type's
            // Add. A value of the wrong type would fail only at runtime, with a binder exception
            // rather than a compile error.
            dynamic dict;
            // True selects list parsing, where each record holds an id and a comma-separated id
            // list. False selects text parsing of name fields.
            bool isSorted = false;
            if (dictionarySource is Dictionary<int, string>)
            {
                // Text maps: StandardGroupSource, ActionCategorySource and
                // DesignSituationTypeSource.
                dict = dictionarySource as Dictionary<int, string>;
            }
            else if (dictionarySource is Dictionary<int, SortedSet<int>>)
            {
                // Id-set maps: the three edition-related sources.
                dict = dictionarySource as Dictionary<int, SortedSet<int>>;
                isSorted = true;
            }
            else
            {
                // Any other dictionary type is rejected. From the static constructor this is
                // caught and logged like every other load failure.
                throw new Exception("Unsupported data source data type.");
            }

            // Each piece is one record, optionally preceded by a line break. Records are processed
            // in text order, so when a duplicate id appears, the error occurs at the second copy.
            foreach (var r in records)
            {
                // Skips the header, which is always the first piece, and blank pieces such as the
                // one after the final ";;". The header check runs on the untrimmed text. Later
                // pieces start with a line break, so only the first piece can match "id".
                if (!r.StartsWith("id") && !string.IsNullOrEmpty(r.Trim()))
                {
                    // Splits on every ";", so a name containing a semicolon produces an extra
                    // field. Such a record then fails the field-count check below and is dropped.
                    var items = r.Split(';');
                    // The id-set path ignores splitCount, because those records always need
                    // exactly two fields.
                    if (isSorted)
                    {
                        // A fresh set per record, so editions never share a set instance. The set
                        // sorts and de-duplicates the listed ids.
                        var listValue = new SortedSet<int>();
                        // A record with any other field count is skipped without an error, and the
                        // set just created is discarded.
                        if (items.Length == 2)
                        {
                            // Each comma-separated piece goes through int.Parse. Surrounding
                            // spaces are accepted, but an empty piece, such as one left by a
                            // trailing comma, throws FormatException and stops the entire
                            // remaining load.
                            items[1].Split(',').ToList().ForEach((i) => listValue.Add(int.Parse(i)));
                            // Add throws ArgumentException if the id already exists in the map.
                            // That aborts this element and every element loaded after it.
                            dict.Add(int.Parse(items[0]), listValue);
                        }
                    }
                    else
                    {
                        // The field count must match exactly. "5639;AS/NZS 1170.0" has two fields,
                        // which suits the group load. "6122;ULS(EQU) - Permanent and
                        // transient;EQU" has three, which suits the action and design loads.
                        // Mismatches are dropped without an error.
                        if (items.Length == splitCount)
                        {
                            // Only the action category load passes true; the group and design
                            // situation loads store the name alone.
                            if (isActionCategory)
                            {
                                // Trims both parts so stray spaces in the data do not reach the
                                // display text. For example, "28;Live load; L" becomes "Live load
                                // | L". A duplicate id throws here, as in the set path above.
                                dict.Add(int.Parse(items[0]), items[1].Trim() + PIPE_SEPARATOR + items[2].Trim());
                            }
                            else
                            {
                                // Stores the trimmed second field only. For design situation
                                // records, the third field, the abbreviation, is discarded. Group
                                // records have no third field.
                                dict.Add(int.Parse(items[0]), items[1].Trim());
                            }
                        }
                    }
                }
            }
        }
    }
}
