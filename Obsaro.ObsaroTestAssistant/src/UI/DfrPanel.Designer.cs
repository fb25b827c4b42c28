namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class DfrPanel
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle85 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle86 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle87 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle88 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle89 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle90 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle92 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle93 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle94 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle95 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle96 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle97 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle98 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle99 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle100 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle102 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle103 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle104 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle105 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle106 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle107 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle108 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle109 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle110 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle112 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle113 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle114 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle115 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle116 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle117 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle118 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle119 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle120 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle122 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle123 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle124 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle125 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle126 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle127 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle128 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle129 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle130 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle131 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle132 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle133 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle134 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle135 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle136 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle137 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle138 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle139 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle140 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle141 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle142 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle143 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle144 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle145 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle146 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle147 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle148 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle149 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle150 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle151 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle152 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle153 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle154 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle155 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle156 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle157 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle158 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle159 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle160 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle161 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle162 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle163 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle164 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle165 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle166 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle167 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle168 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle169 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle170 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle171 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle172 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle173 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle174 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle175 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle176 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle177 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle178 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle179 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle180 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle181 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle182 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DfrPanel));
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle183 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle184 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle185 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle186 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle187 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle188 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle189 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle190 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle191 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle192 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle193 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle194 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle195 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle196 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle197 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle198 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle199 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle200 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle201 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle202 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle203 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle204 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle205 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle206 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle207 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle208 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle209 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle210 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle211 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle212 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle213 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle214 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle215 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle216 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle217 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle218 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle219 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle220 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle221 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle222 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle223 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.ctrlTabDfr = new Obsaro.ObsaroTestAssistant.UI.Controls.TablessControl();
            this.setupTab = new System.Windows.Forms.TabPage();
            this.setupGridPanel = new System.Windows.Forms.Panel();
            this.overallGrid = new Obsaro.UI.Grid.BoundGrid();
            this.bushingGrid = new Obsaro.UI.Grid.BoundGrid();
            this.miscGrid = new Obsaro.UI.Grid.BoundGrid();
            this.plotTab = new System.Windows.Forms.TabPage();
            this.plotPanel = new System.Windows.Forms.Panel();
            this.modelsPlotPanel = new Obsaro.ObsaroTestAssistant.UI.DfrPlotModelsPanel();
            this.tabulationTab = new System.Windows.Forms.TabPage();
            this.tabulationPanel = new System.Windows.Forms.Panel();
            this.pnlNorth = new System.Windows.Forms.Panel();
            this.lblTest = new System.Windows.Forms.Label();
            this.btnTestSelection = new System.Windows.Forms.Button();
            this.gridTabulation = new Obsaro.UI.Grid.BoundGrid();
            this.moistureAnalysisTab = new System.Windows.Forms.TabPage();
            this.analysisPanel = new DfrAnalysisPanel();
            this.ctrlLinkBar = new Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl();
            this.linkBarControl1 = new Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl();
            this.layoutTestTab = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.flowLayout1 = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            this.flowLayout2 = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctrlTabDfr.SuspendLayout();
            this.setupTab.SuspendLayout();
            this.setupGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overallGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bushingGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miscGrid)).BeginInit();
            this.plotTab.SuspendLayout();
            this.plotPanel.SuspendLayout();
            this.tabulationTab.SuspendLayout();
            this.tabulationPanel.SuspendLayout();
            this.pnlNorth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTabulation)).BeginInit();
            this.moistureAnalysisTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTestTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout2)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTabDfr
            // 
            this.ctrlTabDfr.Controls.Add(this.setupTab);
            this.ctrlTabDfr.Controls.Add(this.plotTab);
            this.ctrlTabDfr.Controls.Add(this.tabulationTab);
            this.ctrlTabDfr.Controls.Add(this.moistureAnalysisTab);
            this.ctrlTabDfr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabDfr.Location = new System.Drawing.Point(0, 65);
            this.ctrlTabDfr.Multiline = true;
            this.ctrlTabDfr.Name = "ctrlTabDfr";
            this.ctrlTabDfr.SelectedIndex = 0;
            this.ctrlTabDfr.Size = new System.Drawing.Size(1193, 529);
            this.ctrlTabDfr.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabDfr.TabIndex = 53;
            // 
            // setupTab
            // 
            this.setupTab.BackColor = System.Drawing.Color.AliceBlue;
            this.setupTab.Controls.Add(this.setupGridPanel);
            this.setupTab.Location = new System.Drawing.Point(4, COCONDUCTIVITY);
            this.setupTab.Name = "setupTab";
            this.setupTab.Padding = new System.Windows.Forms.Padding(3);
            this.setupTab.Size = new System.Drawing.Size(1185, 504);
            this.setupTab.TabIndex = 0;
            this.setupTab.Text = "Setup";
            // 
            // setupGridPanel
            // 
            this.setupGridPanel.Controls.Add(this.overallGrid);
            this.setupGridPanel.Controls.Add(this.bushingGrid);
            this.setupGridPanel.Controls.Add(this.miscGrid);
            this.setupGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setupGridPanel.Location = new System.Drawing.Point(3, 3);
            this.layoutTestTab.SetMinimumSize(this.setupGridPanel, new System.Drawing.Size(590, 409));
            this.setupGridPanel.Name = "setupGridPanel";
            this.layoutTestTab.SetPreferredSize(this.setupGridPanel, new System.Drawing.Size(955, 498));
            this.setupGridPanel.Size = new System.Drawing.Size(1179, 498);
            this.setupGridPanel.TabIndex = 53;
            // 
            // overallGrid
            // 
            this.overallGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellButtonCell;
            this.overallGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.StartCellStart;
            this.overallGrid.ColCount = CODEL_BUTTON;
            this.overallGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, CLASTPARAM),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, COGAP3),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(COCONDUCTIVITY, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(COGAP3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CLASTPARAM, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CODEL_BUTTON, COCONDUCTIVITY)});
            this.overallGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 4, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 3, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 13, 4, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 3, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 19, 4, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 20, 4, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, COCONDUCTIVITY, 4, COCONDUCTIVITY),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, COCONDUCTIVITY),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, CLASTPARAM, 2, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, CLASTPARAM, 4, CLASTPARAM),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 25, 4, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 4, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 4, 15)});
            this.overallGrid.DefaultColWidth = 100;
            this.overallGrid.DefaultRowHeight = CLASTPARAM;
            this.overallGrid.ForceGridToExactSize = false;
            this.overallGrid.ForceVerticalFitToParent = false;
            this.overallGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.overallGrid.HighlightFrozenLine = false;
            this.overallGrid.HMargin = 10;
            this.overallGrid.HorizontalThumbTrack = true;
            this.overallGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.overallGrid.HScrollPixel = true;
            this.overallGrid.Location = new System.Drawing.Point(45, 0);
            this.overallGrid.Margin = new System.Windows.Forms.Padding(4);
            this.overallGrid.MaxRows = -1;
            this.overallGrid.Name = "overallGrid";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(CODEL_BUTTON);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 7, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Overall";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 6);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 1, 9);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 13);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 17, 1, 18);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, COGAP3);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Setup";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 7, 16);
            gridRangeStyle11.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "$Results";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 2, COCONDUCTIVITY);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, COGAP3, 7, COGAP3);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, CLASTPARAM);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Ratings";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 24, 2, 25);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "#";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$Test Leads";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 7, 5);
            gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Insulation System";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Test Voltage [V]";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Frequencies";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 10);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Fast DFR";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Time Estimate [Hours]";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Test Cell Capacitance [pF]";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "$Temperature";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 18);
            gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle30.StyleInfo.Text = "";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 19);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Moisture [%]";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 20);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.Text = "$PF [%] at 60 Hz";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, COCONDUCTIVITY);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle33.StyleInfo.Text = "$Conductivity [pS/m]";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, CLASTPARAM);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.Text = "$Ask FRANK";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 24);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.CellType = "TextBox";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 25);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "$Manual";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.Text = "";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle38.StyleInfo.Text = "$Energize";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle39.StyleInfo.Text = "$Measure";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle41.StyleInfo.Text = "$Start [Hz]";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle42.StyleInfo.Text = "$Stop [Hz]";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 10);
            gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 11);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle44.StyleInfo.Text = "$Enable";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 12);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle45.StyleInfo.Text = "$% of Cycle";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 17);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle46.StyleInfo.Text = "$Starting T [C]";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 18);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle47.StyleInfo.Text = "$Ending T [C]";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 19, 4, 20);
            gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 24, 7, 24);
            gridRangeStyle49.StyleInfo.CellType = "PushButton";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle50.StyleInfo.Text = "1";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 7, 3);
            gridRangeStyle51.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle51.StyleInfo.CellType = "ComboBox";
            gridRangeStyle51.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle51.StyleInfo.Text = "LV1";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 7, 4);
            gridRangeStyle52.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle52.StyleInfo.CellType = "ComboBox";
            gridRangeStyle52.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle52.StyleInfo.Text = "M1";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle53.StyleInfo.Text = "CHL";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 7, 7);
            gridRangeStyle54.StyleInfo.Text = "140";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 8, 7, 8);
            gridRangeStyle55.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle55.StyleInfo.Text = "1000";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 9, 7, 9);
            gridRangeStyle56.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle56.StyleInfo.Text = "0.0001";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 10, 7, 10);
            gridRangeStyle57.StyleInfo.BaseStyle = "ComboEdit";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 11, 7, 11);
            gridRangeStyle58.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle58.StyleInfo.Text = "True";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 12, 7, 12);
            gridRangeStyle59.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle59.StyleInfo.Text = "25";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 15, 7, 15);
            gridRangeStyle60.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 17, 7, 17);
            gridRangeStyle61.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 18, 7, 18);
            gridRangeStyle62.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle62.StyleInfo.CellType = "TextBox";
            gridRangeStyle62.StyleInfo.Text = "";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 19, 7, COCONDUCTIVITY);
            gridRangeStyle63.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, CLASTPARAM, 6, CLASTPARAM);
            gridRangeStyle64.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle64.StyleInfo.Text = "Dry";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 25, 7, 25);
            gridRangeStyle65.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle66.StyleInfo.Text = "2";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
            gridRangeStyle67.StyleInfo.Text = "CH";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle68.StyleInfo.Text = "3";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 6);
            gridRangeStyle69.StyleInfo.Text = "CL";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, CLASTPARAM);
            gridRangeStyle70.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle70.StyleInfo.Text = "Wet";
            this.overallGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69,
            gridRangeStyle70});
            this.overallGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameCellRange | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameDistance | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreExtTableRange;
            this.overallGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.overallGrid.RowCount = 7;
            this.overallGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 29)});
            this.overallGrid.Size = new System.Drawing.Size(1089, 193);
            this.overallGrid.SizingParent = this.setupGridPanel;
            this.overallGrid.SmartSizeBox = false;
            this.overallGrid.TabIndex = 53;
            this.overallGrid.ThemesEnabled = true;
            this.overallGrid.UseNewLayoutApproach = false;
            this.overallGrid.UseRightToLeftCompatibleTextBox = true;
            this.overallGrid.VerticalThumbTrack = true;
            this.overallGrid.VMargin = 10;
            this.overallGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.overallGrid.VScrollPixel = true;
            this.overallGrid.WatermarkString = null;
            this.overallGrid.WrapByColumns = false;
            // 
            // bushingGrid
            // 
            this.bushingGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellButtonCell;
            this.bushingGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.StartCellStart;
            this.bushingGrid.ColCount = 19;
            this.bushingGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, CLASTPARAM),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 19),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, COCONDUCTIVITY)});
            this.bushingGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 12, 3, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 4, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 3, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 4, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 3, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 18, 4, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 2, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 4, 11)});
            this.bushingGrid.DefaultColWidth = 100;
            this.bushingGrid.DefaultRowHeight = CLASTPARAM;
            this.bushingGrid.ForceGridToExactSize = false;
            this.bushingGrid.ForceVerticalFitToParent = false;
            this.bushingGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bushingGrid.HighlightFrozenLine = false;
            this.bushingGrid.HMargin = 10;
            this.bushingGrid.HorizontalThumbTrack = true;
            this.bushingGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.bushingGrid.HScrollPixel = true;
            this.bushingGrid.Location = new System.Drawing.Point(167, 198);
            this.bushingGrid.Margin = new System.Windows.Forms.Padding(4);
            this.bushingGrid.MaxRows = -1;
            this.bushingGrid.Name = "bushingGrid";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle71.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(19);
            gridRangeStyle72.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 7, 1);
            gridRangeStyle73.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle74.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle74.StyleInfo.Text = "$Bushings";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 1, 7);
            gridRangeStyle75.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 10);
            gridRangeStyle76.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 1, 14);
            gridRangeStyle77.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 16, 1, 17);
            gridRangeStyle78.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle79.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle79.StyleInfo.Text = "$Setup";
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 15, 7, 15);
            gridRangeStyle80.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle81.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle81.StyleInfo.Text = "$Results";
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 18);
            gridRangeStyle82.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle83.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle83.StyleInfo.Text = "#";
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle84.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle84.StyleInfo.Text = "$Bushing Designation";
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle85.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle85.StyleInfo.Text = "$Test Leads";
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle86.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 7, 6);
            gridRangeStyle87.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle88.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle88.StyleInfo.Text = "$Insulation System";
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle89.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle89.StyleInfo.Text = "$Test Voltage [V]";
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle90.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle90.StyleInfo.Text = "$Frequencies";
            gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 3, 11);
            gridRangeStyle91.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle92.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle92.StyleInfo.Text = "$Fast DFR";
            gridRangeStyle93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            gridRangeStyle93.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle93.StyleInfo.Text = "";
            gridRangeStyle94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            gridRangeStyle94.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle94.StyleInfo.Text = "$Time Estimate [Hours]";
            gridRangeStyle95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 16);
            gridRangeStyle95.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle95.StyleInfo.Text = "$Temperature";
            gridRangeStyle96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            gridRangeStyle96.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle96.StyleInfo.Text = "";
            gridRangeStyle97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 18);
            gridRangeStyle97.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle97.StyleInfo.Text = "$PF [%] at 60 Hz";
            gridRangeStyle98.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle98.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle98.StyleInfo.Text = "";
            gridRangeStyle99.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle99.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle99.StyleInfo.Text = "$Energize";
            gridRangeStyle100.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle100.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle100.StyleInfo.Text = "$Measure";
            gridRangeStyle101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
            gridRangeStyle101.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle102.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
            gridRangeStyle102.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle102.StyleInfo.Text = "$Start [Hz]";
            gridRangeStyle103.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 10);
            gridRangeStyle103.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle103.StyleInfo.Text = "$Stop [Hz]";
            gridRangeStyle104.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 11);
            gridRangeStyle104.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle105.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 12);
            gridRangeStyle105.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle105.StyleInfo.Text = "$Enable";
            gridRangeStyle106.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 13);
            gridRangeStyle106.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle106.StyleInfo.Text = "$% of Cycle";
            gridRangeStyle107.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 16);
            gridRangeStyle107.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle107.StyleInfo.Text = "$Starting T [C]";
            gridRangeStyle108.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 17);
            gridRangeStyle108.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle108.StyleInfo.Text = "$Ending T [C]";
            gridRangeStyle109.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 18);
            gridRangeStyle109.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle110.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle110.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle110.StyleInfo.Text = "1";
            gridRangeStyle111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle111.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle111.StyleInfo.Text = "H1";
            gridRangeStyle112.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 7, 4);
            gridRangeStyle112.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle112.StyleInfo.CellType = "ComboBox";
            gridRangeStyle112.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle112.StyleInfo.Text = "LV1";
            gridRangeStyle113.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 5, 7, 5);
            gridRangeStyle113.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle113.StyleInfo.CellType = "ComboBox";
            gridRangeStyle113.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle113.StyleInfo.Text = "M1";
            gridRangeStyle114.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 7, 7);
            gridRangeStyle114.StyleInfo.Text = "";
            gridRangeStyle115.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 8, 7, 8);
            gridRangeStyle115.StyleInfo.Text = "140";
            gridRangeStyle116.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 9, 7, 9);
            gridRangeStyle116.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle116.StyleInfo.Text = "1000";
            gridRangeStyle117.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 10, 7, 10);
            gridRangeStyle117.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle117.StyleInfo.Text = "1";
            gridRangeStyle118.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 11, 7, 11);
            gridRangeStyle118.StyleInfo.BaseStyle = "ComboEdit";
            gridRangeStyle119.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 12, 7, 12);
            gridRangeStyle119.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle119.StyleInfo.Text = "False";
            gridRangeStyle120.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 13, 7, 13);
            gridRangeStyle120.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 16, 7, 16);
            gridRangeStyle121.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle122.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 17, 7, 17);
            gridRangeStyle122.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle122.StyleInfo.CellType = "TextBox";
            gridRangeStyle122.StyleInfo.Text = "";
            gridRangeStyle123.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 18, 7, 18);
            gridRangeStyle123.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle124.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle124.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle124.StyleInfo.Text = "2";
            gridRangeStyle125.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle125.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle125.StyleInfo.Text = "H2";
            gridRangeStyle126.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle126.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle126.StyleInfo.Text = "3";
            gridRangeStyle127.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
            gridRangeStyle127.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle127.StyleInfo.Text = "H3";
            this.bushingGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle71,
            gridRangeStyle72,
            gridRangeStyle73,
            gridRangeStyle74,
            gridRangeStyle75,
            gridRangeStyle76,
            gridRangeStyle77,
            gridRangeStyle78,
            gridRangeStyle79,
            gridRangeStyle80,
            gridRangeStyle81,
            gridRangeStyle82,
            gridRangeStyle83,
            gridRangeStyle84,
            gridRangeStyle85,
            gridRangeStyle86,
            gridRangeStyle87,
            gridRangeStyle88,
            gridRangeStyle89,
            gridRangeStyle90,
            gridRangeStyle91,
            gridRangeStyle92,
            gridRangeStyle93,
            gridRangeStyle94,
            gridRangeStyle95,
            gridRangeStyle96,
            gridRangeStyle97,
            gridRangeStyle98,
            gridRangeStyle99,
            gridRangeStyle100,
            gridRangeStyle101,
            gridRangeStyle102,
            gridRangeStyle103,
            gridRangeStyle104,
            gridRangeStyle105,
            gridRangeStyle106,
            gridRangeStyle107,
            gridRangeStyle108,
            gridRangeStyle109,
            gridRangeStyle110,
            gridRangeStyle111,
            gridRangeStyle112,
            gridRangeStyle113,
            gridRangeStyle114,
            gridRangeStyle115,
            gridRangeStyle116,
            gridRangeStyle117,
            gridRangeStyle118,
            gridRangeStyle119,
            gridRangeStyle120,
            gridRangeStyle121,
            gridRangeStyle122,
            gridRangeStyle123,
            gridRangeStyle124,
            gridRangeStyle125,
            gridRangeStyle126,
            gridRangeStyle127});
            this.bushingGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameCellRange | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameDistance | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreExtTableRange;
            this.bushingGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bushingGrid.RowCount = 7;
            this.bushingGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 29)});
            this.bushingGrid.Size = new System.Drawing.Size(845, 142);
            this.bushingGrid.SizingParent = this.setupGridPanel;
            this.bushingGrid.SmartSizeBox = false;
            this.bushingGrid.TabIndex = 50;
            this.bushingGrid.ThemesEnabled = true;
            this.bushingGrid.UseNewLayoutApproach = false;
            this.bushingGrid.UseRightToLeftCompatibleTextBox = true;
            this.bushingGrid.VerticalThumbTrack = true;
            this.bushingGrid.VMargin = 10;
            this.bushingGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.bushingGrid.VScrollPixel = true;
            this.bushingGrid.WatermarkString = null;
            this.bushingGrid.WrapByColumns = false;
            // 
            // miscGrid
            // 
            this.miscGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellButtonCell;
            this.miscGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.StartCellStart;
            this.miscGrid.ColCount = 20;
            this.miscGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, CLASTPARAM),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, COCONDUCTIVITY)});
            this.miscGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 4, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 3, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 13, 4, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 3, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 19, 4, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 4, 15)});
            this.miscGrid.DefaultColWidth = 100;
            this.miscGrid.DefaultRowHeight = CLASTPARAM;
            this.miscGrid.ForceGridToExactSize = false;
            this.miscGrid.ForceVerticalFitToParent = false;
            this.miscGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.miscGrid.HighlightFrozenLine = false;
            this.miscGrid.HMargin = 10;
            this.miscGrid.HorizontalThumbTrack = true;
            this.miscGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.miscGrid.HScrollPixel = true;
            this.miscGrid.Location = new System.Drawing.Point(199, 345);
            this.miscGrid.Margin = new System.Windows.Forms.Padding(4);
            this.miscGrid.MaxRows = -1;
            this.miscGrid.Name = "miscGrid";
            gridRangeStyle128.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle128.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle129.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(20);
            gridRangeStyle129.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle130.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 7, 1);
            gridRangeStyle130.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle131.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle131.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle131.StyleInfo.Text = "$Miscellaneous";
            gridRangeStyle132.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 6);
            gridRangeStyle132.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle133.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 1, 9);
            gridRangeStyle133.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle134.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 13);
            gridRangeStyle134.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle135.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 17, 1, 18);
            gridRangeStyle135.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle136.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle136.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle136.StyleInfo.Text = "$Setup";
            gridRangeStyle137.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 7, 16);
            gridRangeStyle137.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle138.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle138.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle138.StyleInfo.Text = "$Results";
            gridRangeStyle139.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 2, 19);
            gridRangeStyle139.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle140.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle140.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle140.StyleInfo.Text = "#";
            gridRangeStyle141.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle141.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle141.StyleInfo.Text = "$Test Leads";
            gridRangeStyle142.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle142.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle143.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 7, 5);
            gridRangeStyle143.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle144.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle144.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle144.StyleInfo.Text = "$Insulation System";
            gridRangeStyle145.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle145.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle145.StyleInfo.Text = "$Test Voltage [V]";
            gridRangeStyle146.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle146.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle146.StyleInfo.Text = "$Frequencies";
            gridRangeStyle147.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 10);
            gridRangeStyle147.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle148.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle148.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle148.StyleInfo.Text = "$Fast DFR";
            gridRangeStyle149.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle149.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle149.StyleInfo.Text = "";
            gridRangeStyle150.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            gridRangeStyle150.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle150.StyleInfo.Text = "$Time Estimate [Hours]";
            gridRangeStyle151.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            gridRangeStyle151.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle151.StyleInfo.Text = "$Test Cell Capacitance [pF]";
            gridRangeStyle152.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            gridRangeStyle152.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle152.StyleInfo.Text = "$Temperature";
            gridRangeStyle153.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 18);
            gridRangeStyle153.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle153.StyleInfo.Text = "";
            gridRangeStyle154.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 19);
            gridRangeStyle154.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle154.StyleInfo.Text = "$PF [%] at 60 Hz";
            gridRangeStyle155.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle155.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle155.StyleInfo.Text = "";
            gridRangeStyle156.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle156.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle156.StyleInfo.Text = "$Energize";
            gridRangeStyle157.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle157.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle157.StyleInfo.Text = "$Measure";
            gridRangeStyle158.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle158.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle159.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
            gridRangeStyle159.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle159.StyleInfo.Text = "$Start [Hz]";
            gridRangeStyle160.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
            gridRangeStyle160.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle160.StyleInfo.Text = "$Stop [Hz]";
            gridRangeStyle161.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 10);
            gridRangeStyle161.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle162.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 11);
            gridRangeStyle162.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle162.StyleInfo.Text = "$Enable";
            gridRangeStyle163.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 12);
            gridRangeStyle163.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle163.StyleInfo.Text = "$% of Cycle";
            gridRangeStyle164.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 17);
            gridRangeStyle164.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle164.StyleInfo.Text = "$Starting T [C]";
            gridRangeStyle165.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 18);
            gridRangeStyle165.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle165.StyleInfo.Text = "$Ending T [C]";
            gridRangeStyle166.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 19);
            gridRangeStyle166.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle167.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle167.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle167.StyleInfo.Text = "1";
            gridRangeStyle168.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 7, 3);
            gridRangeStyle168.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle168.StyleInfo.CellType = "ComboBox";
            gridRangeStyle168.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle168.StyleInfo.Text = "LV1";
            gridRangeStyle169.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 7, 4);
            gridRangeStyle169.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle169.StyleInfo.CellType = "ComboBox";
            gridRangeStyle169.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle169.StyleInfo.Text = "M1";
            gridRangeStyle170.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 7, 6);
            gridRangeStyle170.StyleInfo.Text = "";
            gridRangeStyle171.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 6, 7);
            gridRangeStyle171.StyleInfo.Text = "140";
            gridRangeStyle172.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 8, 7, 8);
            gridRangeStyle172.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle172.StyleInfo.Text = "1000";
            gridRangeStyle173.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 9, 7, 9);
            gridRangeStyle173.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle173.StyleInfo.Text = "0.0001";
            gridRangeStyle174.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 10, 7, 10);
            gridRangeStyle174.StyleInfo.BaseStyle = "ComboEdit";
            gridRangeStyle175.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 11, 7, 11);
            gridRangeStyle175.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle175.StyleInfo.Text = "True";
            gridRangeStyle176.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 12, 7, 12);
            gridRangeStyle176.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle176.StyleInfo.Text = "25";
            gridRangeStyle177.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 15, 7, 15);
            gridRangeStyle177.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle178.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 17, 7, 17);
            gridRangeStyle178.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle179.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 18, 7, 18);
            gridRangeStyle179.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle179.StyleInfo.CellType = "TextBox";
            gridRangeStyle179.StyleInfo.Text = "";
            gridRangeStyle180.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 19, 7, 19);
            gridRangeStyle180.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle181.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle181.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle181.StyleInfo.Text = "2";
            gridRangeStyle182.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle182.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle182.StyleInfo.Text = "3";
            this.miscGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle128,
            gridRangeStyle129,
            gridRangeStyle130,
            gridRangeStyle131,
            gridRangeStyle132,
            gridRangeStyle133,
            gridRangeStyle134,
            gridRangeStyle135,
            gridRangeStyle136,
            gridRangeStyle137,
            gridRangeStyle138,
            gridRangeStyle139,
            gridRangeStyle140,
            gridRangeStyle141,
            gridRangeStyle142,
            gridRangeStyle143,
            gridRangeStyle144,
            gridRangeStyle145,
            gridRangeStyle146,
            gridRangeStyle147,
            gridRangeStyle148,
            gridRangeStyle149,
            gridRangeStyle150,
            gridRangeStyle151,
            gridRangeStyle152,
            gridRangeStyle153,
            gridRangeStyle154,
            gridRangeStyle155,
            gridRangeStyle156,
            gridRangeStyle157,
            gridRangeStyle158,
            gridRangeStyle159,
            gridRangeStyle160,
            gridRangeStyle161,
            gridRangeStyle162,
            gridRangeStyle163,
            gridRangeStyle164,
            gridRangeStyle165,
            gridRangeStyle166,
            gridRangeStyle167,
            gridRangeStyle168,
            gridRangeStyle169,
            gridRangeStyle170,
            gridRangeStyle171,
            gridRangeStyle172,
            gridRangeStyle173,
            gridRangeStyle174,
            gridRangeStyle175,
            gridRangeStyle176,
            gridRangeStyle177,
            gridRangeStyle178,
            gridRangeStyle179,
            gridRangeStyle180,
            gridRangeStyle181,
            gridRangeStyle182});
            this.miscGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameCellRange | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameDistance | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreExtTableRange;
            this.miscGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.miscGrid.RowCount = 7;
            this.miscGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 29)});
            this.miscGrid.Size = new System.Drawing.Size(781, 193);
            this.miscGrid.SizingParent = this.setupGridPanel;
            this.miscGrid.SmartSizeBox = false;
            this.miscGrid.TabIndex = 52;
            this.miscGrid.ThemesEnabled = true;
            this.miscGrid.UseNewLayoutApproach = false;
            this.miscGrid.UseRightToLeftCompatibleTextBox = true;
            this.miscGrid.VerticalThumbTrack = true;
            this.miscGrid.VMargin = 10;
            this.miscGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.miscGrid.VScrollPixel = true;
            this.miscGrid.WatermarkString = null;
            this.miscGrid.WrapByColumns = false;
            // 
            // plotTab
            // 
            this.plotTab.Controls.Add(this.plotPanel);
            this.plotTab.Location = new System.Drawing.Point(4, COGAP3);
            this.plotTab.Name = "plotTab";
            this.plotTab.Size = new System.Drawing.Size(1185, 503);
            this.plotTab.TabIndex = 2;
            this.plotTab.Text = "Plot";
            this.plotTab.UseVisualStyleBackColor = true;
            // 
            // plotPanel
            // 
            this.plotPanel.Controls.Add(this.modelsPlotPanel);
            this.plotPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotPanel.Location = new System.Drawing.Point(0, 0);
            this.plotPanel.Name = "plotPanel";
            this.plotPanel.Size = new System.Drawing.Size(1185, 503);
            this.plotPanel.TabIndex = 0;
            // 
            // modelsPlotPanel
            // 
            this.modelsPlotPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.modelsPlotPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modelsPlotPanel.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelsPlotPanel.Location = new System.Drawing.Point(0, 0);
            this.modelsPlotPanel.Margin = new System.Windows.Forms.Padding(4);
            this.modelsPlotPanel.Name = "modelsPlotPanel";
            this.modelsPlotPanel.Size = new System.Drawing.Size(1185, 503);
            this.modelsPlotPanel.TabIndex = 0;
            // 
            // tabulationTab
            // 
            this.tabulationTab.Controls.Add(this.tabulationPanel);
            this.tabulationTab.Location = new System.Drawing.Point(4, COGAP3);
            this.tabulationTab.Name = "tabulationTab";
            this.tabulationTab.Size = new System.Drawing.Size(1185, 503);
            this.tabulationTab.TabIndex = 3;
            this.tabulationTab.Text = "Tabulation";
            this.tabulationTab.UseVisualStyleBackColor = true;
            // 
            // tabulationPanel
            // 
            this.tabulationPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.tabulationPanel.Controls.Add(this.pnlNorth);
            this.tabulationPanel.Controls.Add(this.gridTabulation);
            this.tabulationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabulationPanel.Location = new System.Drawing.Point(0, 0);
            this.tabulationPanel.Name = "tabulationPanel";
            this.tabulationPanel.Size = new System.Drawing.Size(1185, 503);
            this.tabulationPanel.TabIndex = 0;
            // 
            // pnlNorth
            // 
            this.pnlNorth.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlNorth.Controls.Add(this.lblTest);
            this.pnlNorth.Controls.Add(this.btnTestSelection);
            this.pnlNorth.Location = new System.Drawing.Point(206, 0);
            this.pnlNorth.Name = "pnlNorth";
            this.pnlNorth.Size = new System.Drawing.Size(773, 42);
            this.pnlNorth.TabIndex = 1;
            // 
            // lblTest
            // 
            this.lblTest.Location = new System.Drawing.Point(250, 13);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(67, 17);
            this.lblTest.TabIndex = 5;
            this.lblTest.Text = "$Test:";
            this.lblTest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTestSelection
            // 
            this.btnTestSelection.Location = new System.Drawing.Point(323, 8);
            this.btnTestSelection.Name = "btnTestSelection";
            this.btnTestSelection.Size = new System.Drawing.Size(141, CODEL_BUTTON);
            this.btnTestSelection.TabIndex = 4;
            this.btnTestSelection.Text = "$Select Test Rows...";
            this.btnTestSelection.UseVisualStyleBackColor = true;
            // 
            // gridTabulation
            // 
            this.gridTabulation.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellButtonCell;
            this.gridTabulation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTabulation.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.StartCellStart;
            this.gridTabulation.ColCount = CLASTPARAM;
            this.gridTabulation.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, CLASTPARAM),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 33),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 29),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, CODEL_BUTTON),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 33),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 33),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 33),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 31),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 29),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 31),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, CODEL_BUTTON),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 33),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(COCONDUCTIVITY, CLASTPARAM),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(COGAP3, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CLASTPARAM, COCONDUCTIVITY)});
            this.gridTabulation.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, COGAP3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, COGAP3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, COGAP3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 5, 9, COGAP3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 4, COGAP3)});
            this.gridTabulation.DefaultColWidth = 100;
            this.gridTabulation.DefaultRowHeight = CLASTPARAM;
            this.gridTabulation.ForceGridToExactSize = false;
            this.gridTabulation.ForceVerticalFitToParent = false;
            this.gridTabulation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTabulation.HighlightFrozenLine = false;
            this.gridTabulation.HMargin = 10;
            this.gridTabulation.HorizontalThumbTrack = true;
            this.gridTabulation.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTabulation.HScrollPixel = true;
            this.gridTabulation.Location = new System.Drawing.Point(164, 47);
            this.gridTabulation.Margin = new System.Windows.Forms.Padding(4);
            this.gridTabulation.MaxRows = -1;
            this.gridTabulation.Name = "gridTabulation";
            this.gridTabulation.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle183.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle183.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle184.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(CLASTPARAM);
            gridRangeStyle184.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle185.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 11, 1);
            gridRangeStyle185.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle186.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle186.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle186.StyleInfo.Text = "$Measurement Data";
            gridRangeStyle187.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, COCONDUCTIVITY, 2, COGAP3);
            gridRangeStyle187.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle187.StyleInfo.Text = "";
            gridRangeStyle188.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle188.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle188.StyleInfo.Text = "$Baseline Measurement";
            gridRangeStyle189.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle189.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle190.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle190.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle191.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle191.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle191.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle191.StyleInfo.Text = "$PF @ 60Hz";
            gridRangeStyle192.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle192.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle193.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle193.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle193.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle194.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle194.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle194.StyleInfo.Text = "";
            gridRangeStyle195.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle195.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle195.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle196.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 4, 8);
            gridRangeStyle196.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle197.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, COCONDUCTIVITY, 4, COGAP3);
            gridRangeStyle197.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle198.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle198.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle199.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle199.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle199.StyleInfo.Text = "$Frequency\\n[Hz]";
            gridRangeStyle200.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle200.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle200.StyleInfo.Text = "";
            gridRangeStyle201.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyle201.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle201.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle201.StyleInfo.Text = "";
            gridRangeStyle202.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle202.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle202.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle202.StyleInfo.Text = "";
            gridRangeStyle202.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle203.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle203.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle203.StyleInfo.CultureInfo = new System.Globalization.CultureInfo("");
            gridRangeStyle203.StyleInfo.Text = "";
            gridRangeStyle204.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 5, COGAP3);
            gridRangeStyle204.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle204.StyleInfo.Text = "";
            gridRangeStyle205.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, CLASTPARAM);
            gridRangeStyle205.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle206.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, COGAP3);
            gridRangeStyle206.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle207.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, CLASTPARAM);
            gridRangeStyle207.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle208.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle208.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle208.StyleInfo.Text = "$Overlay Source";
            gridRangeStyle209.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle209.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle210.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 8);
            gridRangeStyle210.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle211.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle211.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle211.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle211.StyleInfo.Text = "$PF @ 60Hz";
            gridRangeStyle212.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
            gridRangeStyle212.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle213.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 4);
            gridRangeStyle213.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle213.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle214.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle214.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle214.StyleInfo.Text = "";
            gridRangeStyle215.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 6);
            gridRangeStyle215.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle215.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle216.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 7, 9, 8);
            gridRangeStyle216.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle217.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, COCONDUCTIVITY, 9, COGAP3);
            gridRangeStyle217.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle218.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle218.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle218.StyleInfo.Text = "$Frequency";
            gridRangeStyle219.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 3, 10, 8);
            gridRangeStyle219.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle219.StyleInfo.Text = "";
            gridRangeStyle220.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 9, 10, 20);
            gridRangeStyle220.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle221.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, COCONDUCTIVITY, 10, COGAP3);
            gridRangeStyle221.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle221.StyleInfo.Text = "";
            gridRangeStyle222.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, CLASTPARAM);
            gridRangeStyle222.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle223.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, COGAP3);
            gridRangeStyle223.StyleInfo.BaseStyle = "ReadOnly";
            this.gridTabulation.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle183,
            gridRangeStyle184,
            gridRangeStyle185,
            gridRangeStyle186,
            gridRangeStyle187,
            gridRangeStyle188,
            gridRangeStyle189,
            gridRangeStyle190,
            gridRangeStyle191,
            gridRangeStyle192,
            gridRangeStyle193,
            gridRangeStyle194,
            gridRangeStyle195,
            gridRangeStyle196,
            gridRangeStyle197,
            gridRangeStyle198,
            gridRangeStyle199,
            gridRangeStyle200,
            gridRangeStyle201,
            gridRangeStyle202,
            gridRangeStyle203,
            gridRangeStyle204,
            gridRangeStyle205,
            gridRangeStyle206,
            gridRangeStyle207,
            gridRangeStyle208,
            gridRangeStyle209,
            gridRangeStyle210,
            gridRangeStyle211,
            gridRangeStyle212,
            gridRangeStyle213,
            gridRangeStyle214,
            gridRangeStyle215,
            gridRangeStyle216,
            gridRangeStyle217,
            gridRangeStyle218,
            gridRangeStyle219,
            gridRangeStyle220,
            gridRangeStyle221,
            gridRangeStyle222,
            gridRangeStyle223});
            this.gridTabulation.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameCellRange | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameDistance | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreExtTableRange;
            this.gridTabulation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTabulation.RowCount = 11;
            this.gridTabulation.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, COCONDUCTIVITY),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, CLASTPARAM),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 6)});
            this.gridTabulation.Size = new System.Drawing.Size(857, 228);
            this.gridTabulation.SizingParent = this.tabulationPanel;
            this.gridTabulation.SmartSizeBox = false;
            this.gridTabulation.TabIndex = 52;
            this.gridTabulation.ThemesEnabled = true;
            this.gridTabulation.UseNewLayoutApproach = false;
            this.gridTabulation.UseRightToLeftCompatibleTextBox = true;
            this.gridTabulation.VerticalThumbTrack = true;
            this.gridTabulation.VMargin = 10;
            this.gridTabulation.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTabulation.VScrollPixel = true;
            this.gridTabulation.WatermarkString = null;
            this.gridTabulation.WrapByColumns = false;
            // 
            // moistureAnalysisTab
            // 
            this.moistureAnalysisTab.BackColor = System.Drawing.Color.AliceBlue;
            this.moistureAnalysisTab.Controls.Add(this.analysisPanel);
            this.moistureAnalysisTab.Location = new System.Drawing.Point(4, COGAP3);
            this.moistureAnalysisTab.Name = "moistureAnalysisTab";
            this.moistureAnalysisTab.Padding = new System.Windows.Forms.Padding(3);
            this.moistureAnalysisTab.Size = new System.Drawing.Size(1185, 503);
            this.moistureAnalysisTab.TabIndex = 1;
            this.moistureAnalysisTab.Text = "Moisture Analysis";
            // 
            // analysisPanel
            // 
            this.analysisPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.analysisPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysisPanel.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.analysisPanel.Location = new System.Drawing.Point(3, 3);
            this.analysisPanel.Margin = new System.Windows.Forms.Padding(4);
            this.analysisPanel.Name = "analysisPanel";
            this.analysisPanel.SelectedFluidEntity = Obsaro.ObsaroTestAssistant.UI.EDfrInputModel.Undefined;
            this.analysisPanel.Size = new System.Drawing.Size(1179, 497);
            this.analysisPanel.TabIndex = 0;
            // 
            // ctrlLinkBar
            // 
            this.ctrlLinkBar.AutoSize = true;
            this.ctrlLinkBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlLinkBar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLinkBar.Location = new System.Drawing.Point(0, 0);
            this.ctrlLinkBar.Name = "ctrlLinkBar";
            this.ctrlLinkBar.Size = new System.Drawing.Size(181, 25);
            this.ctrlLinkBar.TabIndex = 54;
            // 
            // linkBarControl1
            // 
            this.linkBarControl1.AutoSize = true;
            this.linkBarControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.linkBarControl1.BackColor = System.Drawing.Color.Transparent;
            this.linkBarControl1.Location = new System.Drawing.Point(294, 16);
            this.linkBarControl1.Name = "linkBarControl1";
            this.linkBarControl1.Size = new System.Drawing.Size(89, 25);
            this.linkBarControl1.TabIndex = 54;
            // 
            // layoutTestTab
            // 
            this.layoutTestTab.ContainerControl = this.setupTab;
            this.layoutTestTab.HGap = 0;
            this.layoutTestTab.VGap = 0;
            // 
            // flowLayout1
            // 
            this.flowLayout1.ContainerControl = this.setupGridPanel;
            // 
            // flowLayout2
            // 
            this.flowLayout2.ContainerControl = this.tabulationPanel;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1193, 65);
            this.panel2.TabIndex = 55;
            // 
            // DfrPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlLinkBar);
            this.Controls.Add(this.ctrlTabDfr);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DfrPanel";
            this.Size = new System.Drawing.Size(1193, 594);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.ctrlTabDfr, 0);
            this.Controls.SetChildIndex(this.ctrlLinkBar, 0);
            this.ctrlTabDfr.ResumeLayout(false);
            this.setupTab.ResumeLayout(false);
            this.setupGridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.overallGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bushingGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miscGrid)).EndInit();
            this.plotTab.ResumeLayout(false);
            this.plotPanel.ResumeLayout(false);
            this.tabulationTab.ResumeLayout(false);
            this.tabulationPanel.ResumeLayout(false);
            this.pnlNorth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTabulation)).EndInit();
            this.moistureAnalysisTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutTestTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
