using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Utils;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Graph vertex of the drainage network, linked to at most one downstream reach and any number
    /// of upstream reaches; it can be built directly or read from a node block of the network file.
    /// </summary>
    public class NetworkNode
    {
        #region Private Variables
        
        private Int32 id;
        private IList<NetworkReach> upStreamReaches = new List<NetworkReach>();
        private NetworkReach downStreamReach = null;
        private Int32 gridI;
        private Int32 gridJ;
        private Coordinate coordinate;
        private Double drainedArea;
        private Double manning;
        /// <summary>
        /// Defaults to 1.0 so a node read from a file without SING_COEF, or built in code, keeps
        /// this value; the writer omits the key only when it equals 1.0.
        /// </summary>
        private Double singCoef = 1.0;
        private Network drainageNetwork;
        private Double terrainValue;
        private Int32 subSystem = default(Int32);
        private CrossSection crossSection = default(CrossSection);
        private Double invertElevation = default(Double);
        private Double maxDepth = default(Double);
        /// <summary>
        /// Backs Name; starts empty so the writer can skip ASSOCIATEDSTATION_NAME when no name was
        /// read or set.
        /// </summary>
        private String associatedCrossSection = "";
        #endregion
        #region Public Properties
        /// <summary>
        /// Número identificador
        /// </summary>
        public Int32 ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Coordenada do Punto linha da malha hidrodinâmica mais próximo
        /// </summary>
        public Int32 GridI
        {
            get { return gridI; }
            set { gridI = value; }
        }
        /// <summary>
        /// Coordenada do Punto linha da malha hidrodinâmica mais próximo
        /// </summary>
        public Int32 GridJ
        {
            get { return gridJ; }
            set { gridJ = value; }
        }
        /// <summary>
        /// Linha onde o nó se encontra
        /// </summary>
        public Int32 SubSystem { get => subSystem; set => subSystem = value; }
        /// <summary>
        /// Coordenada UTM do nó
        /// </summary>
        public Coordinate Coordinate
        {
            get { return coordinate; }
            set { coordinate = value; }
        }
        /// <summary>
        /// Coordenada como National Topology Suite Dot
        /// </summary>
        public IGeometry CoordinateAsGeometry
        {
            get
            {
                // A node built without a coordinate yields null here, and any reach that measures
                // or draws through it will then fail.
                if(coordinate != null)
                    return new Point(coordinate.X, coordinate.Y);
                else
                    return null;
            }
        }
        /// <summary>
        /// Seção sobre o qual todo o cálculo do escoamento é desenvolvido no canal
        /// </summary>
        public CrossSection CrossSection { get => crossSection; set => crossSection = value; }
        /// <summary>
        /// Coeficiente de manning referencia para canais
        /// </summary>
        public Double Manning
        {
            get { return manning; }
            set { manning = value; }
        }
        public Double SingCoef
        {
            get { return singCoef; }
            set { singCoef = value; }
        }
        /// <summary>
        /// Área drenada para a coordenada do nó
        /// </summary>
        public Double DrainedArea
        {
            get { return drainedArea; }
            set { drainedArea = value; }
        }
        /// <summary>
        /// A menor coordenada na seção transversal previamente definida.
        /// </summary>
        public Double MinLevel
        {
            get
            {
                // CrossSection is only created by the file constructor, so a node built from
                // coordinates must have one assigned before this is read.
                switch (CrossSection.SectionType)
                {
                    case CrossSection.CrossSectionTypes.Undefined:
                        // With no section shape, the terrain level itself is the lowest point.
                        return terrainValue;
                    case CrossSection.CrossSectionTypes.Trapezoidal:
                        return CrossSection.BottomLevel;
                    case CrossSection.CrossSectionTypes.TrapezoidalFlood:
                        // TrapezoidalFlood and any unknown type throw, so BottomSlope of any reach
                        // touching such a node throws too.
                        throw new NotImplementedException();
                    case CrossSection.CrossSectionTypes.Generic:
                        // Takes the lower of the first and last station levels only, not the
                        // minimum over all stations, and fails on an empty station list.
                        Double minOrdinate = Math.Min(CrossSection.SectionValues[0].Y, CrossSection.SectionValues[CrossSection.SectionValues.Count-1].Y);
                        // Section levels are read as depths below terrain: terrain 100 and end
                        // levels 2 and 3 give 100 - 2 = 98.
                        return terrainValue - minOrdinate;
                    default:
                        throw new NotImplementedException();
                }
            }
        }     
        /// <summary>
        /// Modelo da rede de drenagem a que ele pertence
        /// </summary>
        public Network DrainageNetwork
        {
            get { return drainageNetwork; }
            set { drainageNetwork = value; }
        }
        /// <summary>
        /// Tramos aguas acima para o nó atual
        /// </summary>
        public IList<NetworkReach> UpStreamReaches
        {
            get { return upStreamReaches; }
            set { upStreamReaches = value; }
        }
        /// <summary>
        /// Tramo aguas abaixo para o nó atual
        /// </summary>
        public NetworkReach DownStreamReach
        {
            get { return downStreamReach; }
            set { downStreamReach = value; }
        }
        /// <summary>
        /// Valor de cota do terreno
        /// </summary>
        public Double TerrainValue
        {
            get { return terrainValue; }
            set { terrainValue = value; }
        }
        /// <summary>
        /// Elevação de base, usado para determinar o nível mínimo envolvido na simualação
        /// </summary>
        public Double InvertElevation { get => invertElevation; set => invertElevation = value; }
        /// <summary>
        /// Profundidade máxima para canais fechados
        /// </summary>
        public Double MaxDepth { get => maxDepth; set => maxDepth = value; }
        /// <summary>
        /// Retorne o nome relacionado a seção transversal relativa a este nó
        /// </summary>
        public String Name 
        { 
            get { return associatedCrossSection; }
            set { associatedCrossSection = value; }
        }
        #endregion

        #region Constructors

         /// <summary>
         /// Construtor
         /// </summary>
         /// <param name="network">Referência a rede</param>
         /// <param name="id">ID do nó</param>
         /// <param name="coord">Corrdenadas do nó</param>
        public NetworkNode(Network network, Int32 id, Coordinate coord)
        {
            this.id = id;
            this.coordinate = coord;
            this.drainageNetwork = network;
            // Nodes built this way have no cross-section; one must be assigned before MinLevel or
            // writing.
            this.SubSystem = 0;
        }
        /// <summary>
        /// Construtor a partir do ficheiro "stmp2000.net"
        /// </summary>
        /// <param name="DrainageNetwork">Rede associada</param>
        /// <param name="DNet">Ponteiro para o ficehiro do rede</param>
        public NetworkNode(Network DrainageNetwork, EnterData DNet)
        {
            // Created first because the enum reads below assign into it.
            crossSection = new CrossSection();

            // Each key is read only if present, so absent keys keep the field defaults (for
            // example singCoef stays 1.0).
            DNet.GetData("ID", ref id);

            IList<Double> coords = new List<Double>();
            DNet.GetData("COORDINATES", ref coords);
            // COORDINATES must hold at least two numbers, X then Y; fewer throws.
            coordinate = new Coordinate(coords[0], coords[1]);


            DNet.GetData("GRID_I", ref gridI);
            DNet.GetData("GRID_J", ref gridJ);
            DNet.GetData("TERRAIN_LEVEL", ref terrainValue);

            // The same temporary holds both enum codes, so a missing CROSS_SECTION_ORIGIN reuses
            // the type code read just above.
            Int32 tempEnum = 0;

            DNet.GetData("CROSS_SECTION_TYPE", ref tempEnum);
            CrossSection.SectionType = (CrossSection.CrossSectionTypes)tempEnum;

            DNet.GetData("CROSS_SECTION_ORIGIN", ref tempEnum);
            CrossSection.SectionOrigin = (CrossSection.CrossSectionOrigin)tempEnum;

            DNet.GetData("DRAINED_AREA", ref drainedArea);

            DNet.GetData("MANNING_CHANNEL", ref manning);
            DNet.GetData("SING_COEF", ref singCoef);

            if (crossSection.SectionType == CrossSection.CrossSectionTypes.Trapezoidal)
            {
                Double tempDouble = 0.0;
                DNet.GetData("BOTTOM_WIDTH", ref tempDouble);
                crossSection.BottomWidth = tempDouble;
                DNet.GetData("TOP_WIDTH", ref tempDouble);
                crossSection.TopWidth = tempDouble;
                DNet.GetData("HEIGHT", ref tempDouble);
                crossSection.Height = tempDouble;
                // BottomLevel is derived from the section's terrain level, so the bottom read back
                // sets that level (bottom plus height); without BOTTOM_LEVEL it is the node's.
                tempDouble = terrainValue - crossSection.Height;
                DNet.GetData("BOTTOM_LEVEL", ref tempDouble);
                crossSection.TerrainLevel = tempDouble + crossSection.Height;
                
                // A zero terrain level is treated as unset and rebuilt as section bottom plus
                // height, e.g. bottom 10 and height 2.5 give 12.5.
                if (terrainValue == 0.0)
                    terrainValue = crossSection.BottomLevel + crossSection.Height;
            }
            else if (crossSection.SectionType == CrossSection.CrossSectionTypes.Generic)
            {
                IList<Double> stations = new List<Double>();
                IList<Double> levels = new List<Double>();

                String tempName = "";
                if (DNet.GetData("ASSOCIATEDSTATION_NAME", ref tempName))
                    associatedCrossSection = tempName;

                // N_STATIONS is written but not read; the station count drives the loop, so LEVEL
                // needs at least as many entries as STATION or indexing throws.
                DNet.GetData("STATION", ref stations);
                DNet.GetData("LEVEL", ref levels);
                for (int i = 0; i < stations.Count; i++)
                {
                    // Each point stores station as X and level as Y, the layout MinLevel and the
                    // writer expect.
                    crossSection.SectionValues.Add(new NetTopologySuite.Geometries.Point(stations[i], levels[i]));
                }
            }
            // Set last, so a failure while reading leaves no half-built node attached to the
            // network.
            drainageNetwork = DrainageNetwork;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Método que escreve o Nó ao ficheiro
        /// </summary>
        /// <param name="DNet">Ficheiro da Rede onde será escrito a informação</param>
        public void WriteNodeToFile(EnterData DNet)
        {
            // Keys must match those the file constructor reads so a node survives a write and read
            // round trip.
            DNet.WriteLine("<BeginNode>");
            DNet.WriteLine("ID", id);
            // Uses the current culture's number format, so the file is only readable where the
            // same decimal separator applies.
            DNet.WriteLine("COORDINATES", coordinate.X.ToString() + " " + coordinate.Y.ToString());
            DNet.WriteLine("GRID_I", gridI);
            DNet.WriteLine("GRID_J", gridJ);
            DNet.WriteLine("CROSS_SECTION_TYPE", (Int32)this.crossSection.SectionType);
            DNet.WriteLine("CROSS_SECTION_ORIGIN", (Int32)this.crossSection.SectionOrigin);
            DNet.WriteLine("DRAINED_AREA", drainedArea);

            // Zero Manning is not written and reads back as the zero default.
            if (manning != 0.0)
                DNet.WriteLine("MANNING_CHANNEL", manning);

            if (singCoef != 1.0)
                DNet.WriteLine("SING_COEF", singCoef);

            DNet.WriteLine("TERRAIN_LEVEL", terrainValue);
            // BOTTOM_LEVEL is read back by the file constructor only for trapezoidal sections.
            DNet.WriteLine("BOTTOM_LEVEL", crossSection.BottomLevel);

            if (crossSection.SectionType == CrossSection.CrossSectionTypes.Trapezoidal)
            {
                DNet.WriteLine("BOTTOM_WIDTH", crossSection.BottomWidth);
                DNet.WriteLine("TOP_WIDTH", crossSection.TopWidth);
                DNet.WriteLine("HEIGHT", crossSection.Height);
            }
            else if (crossSection.SectionType == CrossSection.CrossSectionTypes.Generic)
            {
                DNet.WriteLine("N_STATIONS", crossSection.SectionValues.Count);
                String stationString = "";
                String levelsString = "";
                for (int i = 0; i < crossSection.SectionValues.Count; i++)
                {
                    // Values are space separated with a trailing space, matching the lists read
                    // for STATION and LEVEL.
                    stationString += crossSection.SectionValues[i].X.ToString() + " ";
                    levelsString += crossSection.SectionValues[i].Y.ToString() + " ";
                }
                if(associatedCrossSection != String.Empty)
                    DNet.WriteLine("ASSOCIATEDSTATION_NAME", associatedCrossSection);
                DNet.WriteLine("STATION", stationString);
                DNet.WriteLine("LEVEL", levelsString);
            }
            DNet.WriteLine("<EndNode>"); 
        }
      #endregion

        #region Public Methods

        /// <summary>
        /// Método para determinar a se um nó é igual a outro
        /// </summary>
        /// <param name="obj">Elemento a se comparar</param>
        /// <returns>True se forem iguais falso se não</returns>
        public override bool Equals(Object obj)
        {
            // Equality is by ID only; GetHashCode is not overridden to match, so hash-based
            // collections may treat equal nodes as distinct.
            if (obj == null) return false;
            else if (obj is NetworkNode && ((NetworkNode)obj).ID == this.ID)
                return true;
            else
                return false;
        }

        public override String ToString()
        {
            return this.ID.ToString();
        }



        #endregion
    }
}
