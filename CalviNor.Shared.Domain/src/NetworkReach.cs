using System;
using CalviNor.Utils;
using NetTopologySuite.Geometries;
using GeoAPI.Geometries;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Directed edge between two nodes kept by ID; the node objects and the line geometry are
    /// resolved lazily through the owning network and cached.
    /// </summary>
    public class NetworkReach
    {
        #region Private Variables
        private Int32 id;
        private Int32 upStreamNodeID;
        private Int32 downStreamNodeID;
        private Network drainageNetwork;
        private Int32 strahlerOrder = 0;
        /// <summary>
        /// Cached geometry; cleared whenever either end ID changes so it is rebuilt from the new
        /// nodes.
        /// </summary>
        private NetTopologySuite.Geometries.LineString ntsLine = null;
        private NetworkNode upstreamNode = null;
        private NetworkNode downstreamNode = null;
        private Int32 externalID = default(Int32);
        private Int32 subSystem = 0;
        private Double maxDepth = default(Double);
        private Int32 baseStrahlerOrderOrder = default(Int32);
        private Double renderWidth = default(Double);
        private Boolean active = default(Boolean);
        #endregion

        #region Public Properties
        public Int32 ID
        {
            get { return id; }
            set { id = value; }
        }
        public Int32 ExternalID { get => externalID; set => externalID = value; }
        /// <summary>
        /// Número identificador do nó a montante
        /// </summary>
        public Int32 UpStreamNodeID
        {
            get { return upStreamNodeID; }
            set { upStreamNodeID = value;
                // Drops the cached node so the next read looks up the new ID.
                this.upstreamNode = null;
                this.ntsLine = null;

            }
        }
        /// <summary>
        /// Número identificador do nó a jusante
        /// </summary>
        public Int32 DownStreamNodeID
        {
            get { return downStreamNodeID; }
            set { downStreamNodeID = value;
                this.downstreamNode = null;
                this.ntsLine = null;
            }
        }
        /// <summary>
        /// Referência para o nó a montante
        /// </summary>
        public NetworkNode UpStreamNode
        {
            get 
            {
                // Requires the owning network; the lookup result, even null, is used as is and a
                // null result is not cached, so it is retried next time.
                if (upstreamNode == null)
                    upstreamNode = drainageNetwork.GetNodeByID(upStreamNodeID);

                return upstreamNode;
            }
        }
        /// <summary>
        /// Referência para o nó a jusante
        /// </summary>
        public NetworkNode DownStreamNode
        {
            get
            {
                if (downstreamNode == null)
                    downstreamNode = drainageNetwork.GetNodeByID(downStreamNodeID);
                return downstreamNode;
            }
        }
        /// <summary>
        /// Menor valor do terreno entre os nós extremos do tramo
        /// </summary>
        public Double MinimumTerrainLevel
        {
            get
            {
                // On equal terrain levels both properties return the same value, so the average is
                // that level.
                if (DownStreamNode.TerrainValue < UpStreamNode.TerrainValue)
                    return DownStreamNode.TerrainValue;
                else
                    return UpStreamNode.TerrainValue;
            }
        }
        /// <summary>
        /// Maior valor do terreno entre os nós extremos do tramo
        /// </summary>
        public Double MaximumTerrainLevel
        {
            get
            {
                if (DownStreamNode.TerrainValue < UpStreamNode.TerrainValue)
                    return UpStreamNode.TerrainValue;
                else
                    return DownStreamNode.TerrainValue;
            }
        }
        /// <summary>
        /// Media do valor de cotas de terreno para os nós adjacentes
        /// </summary>
        public Double AverageTerrainLevel
        {
            get
            {
                return (this.MinimumTerrainLevel + this.MaximumTerrainLevel) / 2.0;
            }
        }
        public Int32 SubSystem { get => subSystem; set => subSystem = value; }
        /// <summary>
        /// Profundidade máxima do elemento (utilizado para elementos enterrados)
        /// </summary>
        public Double MaxDepth { get => maxDepth; set => maxDepth = value; }

        /// <summary>
        /// Retorna o nome relacionado a secção do canal
        /// </summary>
        public String Name
        {
            get
            {
                // Joins the two node names, e.g. "A" and "B" give "A - B".
                return UpStreamNode.Name + " - " + DownStreamNode.Name; 
            }
        }
        /// <summary>
        /// Linha gerada pela união dos nós extremos do tramo como a library NTS
        /// </summary>
        public LineString NTSLine
        {
            get
            {
                // Built once from the end nodes' coordinates; later moves of a node coordinate are
                // not reflected until an end ID is reassigned.
                if (ntsLine == null)
                {
                    Coordinate[] coords = new Coordinate[2];
                    coords[0] = this.UpStreamNode.Coordinate;
                    coords[1] = this.DownStreamNode.Coordinate;

                    ntsLine = new LineString(coords);
                }
                return ntsLine;
            }
        }
        /// <summary>
        /// Esta propriedade guarda o nivel de hierarquia do trecho dentro da bacia em relação ao Strahler
        /// </summary>
        public Int32 BaseStrahlerOrderOrder { get => baseStrahlerOrderOrder; set => baseStrahlerOrderOrder = value; }
        /// <summary>
        /// Avalia a ordem Strahler para este tramo
        /// </summary>
        public Int32 StrahlerOrder
        {
            get { return strahlerOrder; }
            set { strahlerOrder = value; }
        }
        /// <summary>
        /// Variavel auxiliar de renderização que permite definir larguras diferentes para os trecho de rios não diretamente ligados ao modelo hidrodinâmico
        /// </summary>
        public Double RenderWidth { get => renderWidth; set => renderWidth = value; }
        /// <summary>Surface (top) width of the upstream node's cross-section, 0 without one: a width option of the network layers.</summary>
        public Double RenderSurfaceWidth { get { var cs = UpStreamNode?.CrossSection; return cs == null ? 0 : cs.TopWidth; } }
        /// <summary>Bottom width of the upstream node's cross-section, 0 without one.</summary>
        public Double RenderBottomWidth { get { var cs = UpStreamNode?.CrossSection; return cs == null ? 0 : cs.BottomWidth; } }
        /// <summary>Height of the upstream node's cross-section, 0 without one.</summary>
        public Double RenderHeight { get { var cs = UpStreamNode?.CrossSection; return cs == null ? 0 : cs.Height; } }
        /// <summary>
        /// Inclinação da calha
        /// </summary>
        public Double BottomSlope
        {
            get
            {
                Double upNodeLevel = this.UpStreamNode.MinLevel,
                    dwNodeLevel = this.DownStreamNode.MinLevel;

                // Positive when the upstream bottom is higher, e.g. levels 12 and 10 over 400
                // gives 0.005; equal node positions give a zero length and an infinite or NaN
                // slope.
                return (upNodeLevel - dwNodeLevel) / this.Length;                    
            }
        }
        /// <summary>
        /// Inclinação de Terreno
        /// </summary>
        public Double TerrainSlope
        {
            get
            {
                Double upNodeLevel = this.UpStreamNode.TerrainValue, dwNodeLevel = this.DownStreamNode.TerrainValue;

                return (upNodeLevel - dwNodeLevel) / this.Length;
            }
        }
        /// <summary>
        /// Comprimento do tramo
        /// </summary>
        public Double Length
        {
            get 
            { 
                // Geographic networks use the GPS distance helper; otherwise planar NTS distance
                // in coordinate units.
                if(drainageNetwork.GeographicCoordinates)
                {
                    return GPSUtility.CalculateDistanceBetweenGPSCoordinates(this.UpStreamNode.CoordinateAsGeometry as IPoint, this.DownStreamNode.CoordinateAsGeometry as IPoint);                           
                }
                else
                    return this.UpStreamNode.CoordinateAsGeometry.Distance(this.DownStreamNode.CoordinateAsGeometry); 
            }
        }

        public Boolean Active { get => active; set => active = value; }

        #endregion

        #region Constructors
        /// <summary>
        /// Construtor a partir da leitura do ficheirom "stmp2000.net", relativo as configurações da rede
        /// </summary>
        /// <param name="DrainageNetwork">Rede onde se insere o elemento</param>
        /// <param name="DNet">Ponteiro para o ficheiro da rede definido no "stmp2000.net"</param>
        public NetworkReach(Network DrainageNetwork, EnterData DNet)
        {
            DNet.GetData("ID", ref id);
            DNet.GetData("UPSTREAM_NODE", ref upStreamNodeID);
            DNet.GetData("DOWNSTREAM_NODE", ref downStreamNodeID);
            // A reach with no ACTIVE key defaults to active, unlike the field default of false.
            Boolean active = true;
            DNet.GetData("ACTIVE", ref active);
            this.Active = active;
            // A missing BASE_STRAHLER means 1, matching the writer that omits the key when the
            // value is 1.
            Int32 baseStrahler = 1;
            DNet.GetData("BASE_STRAHLER", ref baseStrahler);
            this.BaseStrahlerOrderOrder = baseStrahler;
            // The network reference is only set once the keys are read; no node lookup happens
            // until first use.
            drainageNetwork = DrainageNetwork;
        }
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="network">Referência para a rede</param>
        /// <param name="id">ID do tramo</param>
        /// <param name="upNode">Número do no a montante</param>
        /// <param name="downNode">Número do no a jusante</param>
        public NetworkReach(Network network, Int32 id, Int32 upNode, Int32 downNode)
        {
            this.ID = id;
            this.upStreamNodeID = upNode;
            this.downStreamNodeID = downNode;
            this.drainageNetwork = network;
            // Reaches built in code are not made active here, since Active keeps its false
            // default.
            this.BaseStrahlerOrderOrder = 1;
            this.SubSystem = 0;
        } 
        #endregion

        #region Public Methods
        /// <summary>
        /// Método que permite escrever o tramo atual para um ficheiro
        /// </summary>
        /// <param name="NewFile">Ficheiro onde se pretender acrescer a informação do tramo</param>
        public void WriteReachToFile(EnterData NewFile)
        {
            NewFile.WriteLine("<BeginReach>");
            NewFile.WriteLine("ID", id);
            NewFile.WriteLine("UPSTREAM_NODE", upStreamNodeID);
            NewFile.WriteLine("DOWNSTREAM_NODE", downStreamNodeID);
            if(BaseStrahlerOrderOrder != 1)
                NewFile.WriteLine("BASE_STRAHLER", BaseStrahlerOrderOrder);
            // ACTIVE is always written so inactive reaches keep their state when read back.
            NewFile.WriteLine("ACTIVE", Active);
            NewFile.WriteLine("<EndReach>");

        }
        /// <summary>
        /// Método para determinar a se um tramo é igual a outro
        /// </summary>
        /// <param name="obj">Elemento a se comparar</param>
        /// <returns>True se forem iguais falso se não</returns>
        public override bool Equals(Object obj)
        {
            // Equality is by ID only, with no matching GetHashCode override.
            if (obj == null) return false;
            else if (obj is NetworkReach && ((NetworkReach)obj).ID == this.ID) 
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
