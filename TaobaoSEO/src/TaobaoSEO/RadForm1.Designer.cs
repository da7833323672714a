namespace TaobaoSEO
{
    partial class RadForm1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn2 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn11 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn15 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn26 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn27 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn28 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn29 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn30 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn31 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn32 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn33 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn34 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn35 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn36 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn37 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn38 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn39 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn40 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn41 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn42 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn43 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn44 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn45 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn46 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn47 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn48 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn49 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn50 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn51 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn52 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn53 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn54 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn55 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn56 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn57 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn58 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn59 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn60 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn61 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn62 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn63 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn64 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn65 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn66 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn67 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn68 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn69 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn70 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn71 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn72 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn73 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn74 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn75 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn76 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn77 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn78 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn79 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn80 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn81 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn82 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn83 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn84 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn85 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn86 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn87 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn88 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn89 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn90 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn91 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn92 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn93 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn94 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn95 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn96 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn97 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn98 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn99 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn100 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn101 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn102 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn103 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn104 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn105 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn106 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn107 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn108 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn109 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn110 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn111 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn112 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn113 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn114 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn115 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn116 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn117 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn118 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn119 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn120 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn121 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn122 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn123 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn124 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn125 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn126 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn127 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn128 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn129 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn130 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn131 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn132 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn133 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn134 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn135 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn136 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn137 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn138 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn139 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn140 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn141 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn142 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn143 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn144 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn145 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn146 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn147 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn148 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn149 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn150 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn151 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn152 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn153 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn154 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn155 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn156 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn157 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn158 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn159 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn160 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn161 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn162 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn163 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn164 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn165 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn166 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn167 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn168 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn169 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn170 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn171 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn172 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn173 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn174 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn175 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn176 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn177 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn178 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn179 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn180 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn181 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn182 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn183 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn184 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn185 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn186 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn187 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn188 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn189 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn190 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn191 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn192 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn193 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn194 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn195 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn196 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn197 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn198 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn199 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn200 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn201 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn202 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn203 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn204 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn205 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn206 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn207 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn208 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn209 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn210 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn211 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn212 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn213 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn214 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn215 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn216 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn217 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn218 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn219 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn220 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn221 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn222 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn223 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn224 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn225 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn226 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn227 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn228 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn229 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn230 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn231 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn232 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn233 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataWorker = new System.ComponentModel.BackgroundWorker();
            this.radtab = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.tabPage41 = new Telerik.WinControls.UI.TabItem();
            this.tabPage59 = new Telerik.WinControls.UI.TabItem();
            this.tabItem4 = new Telerik.WinControls.UI.TabItem();
            this.radButton9 = new System.Windows.Forms.PictureBox();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radButton1 = new System.Windows.Forms.PictureBox();
            this.rb1 = new System.Windows.Forms.Button();
            this.rb2 = new System.Windows.Forms.Button();
            this.rb3 = new System.Windows.Forms.Button();
            this.rb4 = new System.Windows.Forms.Button();
            this.rb5 = new System.Windows.Forms.Button();
            this.tabItem5 = new Telerik.WinControls.UI.TabItem();
            this.tabItem7 = new Telerik.WinControls.UI.TabItem();
            this.tabItem8 = new Telerik.WinControls.UI.TabItem();
            this.tabItem6 = new Telerik.WinControls.UI.TabItem();
            this.tabPage32 = new Telerik.WinControls.UI.TabItem();
            this.tab1 = new Telerik.WinControls.UI.TabItem();
            this.tab2 = new Telerik.WinControls.UI.TabItem();
            this.tab3 = new Telerik.WinControls.UI.TabItem();
            this.tab4 = new Telerik.WinControls.UI.TabItem();
            this.tab5 = new Telerik.WinControls.UI.TabItem();
            this.babyWordEditor1 = new FilterWord.BabyWordEditor(null, true);
            this.babyWordEditor2 = new FilterWord.BabyWordEditor(null, true);
            this.babyWordEditor3 = new FilterWord.BabyWordEditor(null, true);
            this.babyWordEditor4 = new FilterWord.BabyWordEditor(null, true);
            this.babyWordEditor5 = new FilterWord.BabyWordEditor(null, true);
            this.radtab2 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage0 = new Telerik.WinControls.UI.TabItem();
            this.tabPage1 = new Telerik.WinControls.UI.TabItem();
            this.tabPage2 = new Telerik.WinControls.UI.TabItem();
            this.tabPage3 = new Telerik.WinControls.UI.TabItem();
            this.tabPage4 = new Telerik.WinControls.UI.TabItem();
            this.tabPage5 = new Telerik.WinControls.UI.TabItem();
            this.tabPage6 = new Telerik.WinControls.UI.TabItem();
            this.tabPage7 = new Telerik.WinControls.UI.TabItem();
            this.tabPage8 = new Telerik.WinControls.UI.TabItem();
            this.tabPage9 = new Telerik.WinControls.UI.TabItem();
            this.tabPage33 = new Telerik.WinControls.UI.TabItem();
            this.tabPage34 = new Telerik.WinControls.UI.TabItem();
            this.BbxGrid = new Telerik.WinControls.UI.RadGridView();
            this.ItemRankGrid = new Telerik.WinControls.UI.RadGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TotalProgressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.ItemProgressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.lblprocess = new System.Windows.Forms.Label();
            this.StatusLabel2 = new System.Windows.Forms.Label();
            this.LastSyncLabel = new System.Windows.Forms.Label();
            this.pnlSync = new System.Windows.Forms.Panel();
            this.SyncButton = new Telerik.WinControls.UI.RadButton();
            this.chckSX = new Telerik.WinControls.UI.RadCheckBox();
            this.lnkSM = new System.Windows.Forms.LinkLabel();
            this.SortComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.radcmbTL = new Telerik.WinControls.UI.RadComboBox();
            this.ItemSyncGrid = new Telerik.WinControls.UI.RadGridView();
            this.pnlRowLimit = new System.Windows.Forms.Panel();
            this.RowLimitLabel = new System.Windows.Forms.Label();
            this.JqLink = new System.Windows.Forms.LinkLabel();
            this.DataPreviewGrid = new Telerik.WinControls.UI.RadGridView();
            this.pnlWarn = new System.Windows.Forms.Panel();
            this.lblWarn = new System.Windows.Forms.Label();
            this.lklblWarn = new System.Windows.Forms.LinkLabel();
            this.DataGrid = new Telerik.WinControls.UI.RadGridView();
            this.TitleCheckGrid = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.CdLabel = new Telerik.WinControls.UI.RadLabel();
            this.CdComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.SingleWordLabel = new Telerik.WinControls.UI.RadLabel();
            this.SingleWordComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.CfLabel = new Telerik.WinControls.UI.RadLabel();
            this.CfComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.skbCK = new Telerik.WinControls.UI.RadButton();
            this.AttributeCheckGrid = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.AttributeOptionLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ListingStatusComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.AttributeOptionLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.PositionComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.AttributeOptionLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.ValidityComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.skbCKSX = new Telerik.WinControls.UI.RadButton();
            this.dgv_ling = new Telerik.WinControls.UI.RadGridView();
            this.RealtimeGrid = new Telerik.WinControls.UI.RadGridView();
            this.GroupedItemGrid = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox8 = new Telerik.WinControls.UI.RadGroupBox();
            this.GroupLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtSJ = new Telerik.WinControls.UI.RadTextBox();
            this.GroupLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.GroupLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtXL = new Telerik.WinControls.UI.RadTextBox();
            this.GroupLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.skbFX = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.splitOptimize = new System.Windows.Forms.SplitContainer();
            this.BsGrid = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.optimizeTypeCombo = new Telerik.WinControls.UI.RadComboBox();
            this.skbtnHQ = new Telerik.WinControls.UI.RadButton();
            this.dgvArgus = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtBBid = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.TitleLengthLabel = new System.Windows.Forms.Label();
            this.skbtnOk = new Telerik.WinControls.UI.RadButton();
            this.radTabStrip2 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage37 = new Telerik.WinControls.UI.TabItem();
            this.tabPage38 = new Telerik.WinControls.UI.TabItem();
            this.tabPage40 = new Telerik.WinControls.UI.TabItem();
            this.radTabStrip8 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage39 = new Telerik.WinControls.UI.TabItem();
            this.tc_dgv_content = new Telerik.WinControls.UI.RadGridView();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.tc_txt_Goodsdetail = new Telerik.WinControls.UI.RadTextBox();
            this.tc_cb_goodstype = new Telerik.WinControls.UI.RadComboBox();
            this.tc_cb_Goodspage = new Telerik.WinControls.UI.RadComboBox();
            this.tc_txt_Goodsdpage = new Telerik.WinControls.UI.RadTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tc_btn_detail = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.tlpMonitors = new System.Windows.Forms.TableLayoutPanel();
            this.RankGroupBox1 = new System.Windows.Forms.GroupBox();
            this.RankGrid1 = new Telerik.WinControls.UI.RadGridView();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.MorenChangeLabel = new Telerik.WinControls.UI.RadLabel();
            this.tc_txt_change_moren = new Telerik.WinControls.UI.RadTextBox();
            this.tc_btnChangemoren = new Telerik.WinControls.UI.RadButton();
            this.RankGroupBox2 = new System.Windows.Forms.GroupBox();
            this.RankGrid2 = new Telerik.WinControls.UI.RadGridView();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.RenqiChangeLabel = new Telerik.WinControls.UI.RadLabel();
            this.tc_txt_change_renqi = new Telerik.WinControls.UI.RadTextBox();
            this.tc_btnChangeRenqi = new Telerik.WinControls.UI.RadButton();
            this.RankGroupBox3 = new System.Windows.Forms.GroupBox();
            this.RankGrid3 = new Telerik.WinControls.UI.RadGridView();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.TianmaoChangeLabel = new Telerik.WinControls.UI.RadLabel();
            this.tc_txt_change_tianmao = new Telerik.WinControls.UI.RadTextBox();
            this.tc_btnChangeTianmao = new Telerik.WinControls.UI.RadButton();
            this.LeimuChangeGroupBox = new System.Windows.Forms.GroupBox();
            this.RankGrid4 = new Telerik.WinControls.UI.RadGridView();
            this.RankGroupBox4 = new System.Windows.Forms.GroupBox();
            this.LeimuChangeLabel = new Telerik.WinControls.UI.RadLabel();
            this.tc_txt_change_leimu = new Telerik.WinControls.UI.RadTextBox();
            this.tc_btnChangeLeimu = new Telerik.WinControls.UI.RadButton();
            this.SalesSearchGroupBox = new System.Windows.Forms.GroupBox();
            this.SalesKeywordLabel = new Telerik.WinControls.UI.RadLabel();
            this.tc_txt_xiaolianggjc = new Telerik.WinControls.UI.RadTextBox();
            this.tc_cb_zuidixiaoliang = new Telerik.WinControls.UI.RadComboBox();
            this.tc_cb_pages = new Telerik.WinControls.UI.RadComboBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.SearchToggleButton = new Telerik.WinControls.UI.RadButton();
            this.DownTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.tc_dgv_downtime = new Telerik.WinControls.UI.RadGridView();
            this.LmGrid = new Telerik.WinControls.UI.RadGridView();
            this.sdgv_LMresult = new Telerik.WinControls.UI.RadGridView();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.txtSar = new Telerik.WinControls.UI.RadTextBox();
            this.skbSer = new Telerik.WinControls.UI.RadButton();
            this.radtab3 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage10 = new Telerik.WinControls.UI.TabItem();
            this.tabItem9 = new Telerik.WinControls.UI.TabItem();
            this.tabPage11 = new Telerik.WinControls.UI.TabItem();
            this.tabPage12 = new Telerik.WinControls.UI.TabItem();
            this.radTabStrip10 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage29 = new Telerik.WinControls.UI.TabItem();
            this.dgvDouble = new Telerik.WinControls.UI.RadGridView();
            this.pnlDoubleBottom = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.radBtnUpCheck = new Telerik.WinControls.UI.RadButton();
            this.pnlDouble = new System.Windows.Forms.Panel();
            this.radComboBox2 = new Telerik.WinControls.UI.RadComboBox();
            this.lblmegs = new System.Windows.Forms.Label();
            this.radtxtSale = new Telerik.WinControls.UI.RadTextBox();
            this.radbtnload = new Telerik.WinControls.UI.RadButton();
            this.TitleGroupBox = new System.Windows.Forms.GroupBox();
            this.skrtbDao = new Telerik.WinControls.UI.RadTextBox();
            this.FcGrid = new Telerik.WinControls.UI.RadGridView();
            this.pnlTitles = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.txtTitle = new Telerik.WinControls.UI.RadTextBox();
            this.radComboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.radGetTitles = new Telerik.WinControls.UI.RadButton();
            this.acturDlistTime1 = new TaobaoSEO.AccurDlist.acturDlistTime();
            this.seed_tab = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage60 = new Telerik.WinControls.UI.TabItem();
            this.tabPage61 = new Telerik.WinControls.UI.TabItem();
            this.DetailTab = new Telerik.WinControls.UI.TabItem();
            this.dgv_goods = new Telerik.WinControls.UI.RadGridView();
            this.pnlSeedRight = new System.Windows.Forms.Panel();
            this.InfoGroupBox = new System.Windows.Forms.GroupBox();
            this.dgv_info = new Telerik.WinControls.UI.RadGridView();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.DateGroupBox = new System.Windows.Forms.GroupBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.SettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.label79 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txttime = new Telerik.WinControls.UI.RadTextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.radButton7 = new Telerik.WinControls.UI.RadButton();
            this.lb_messages = new System.Windows.Forms.Label();
            this.lb_next = new System.Windows.Forms.Label();
            this.dgv_tbgoods = new Telerik.WinControls.UI.RadGridView();
            this.TotalGroupBox = new System.Windows.Forms.GroupBox();
            this.dgv_total = new Telerik.WinControls.UI.RadGridView();
            this.DateGroupBox2 = new System.Windows.Forms.GroupBox();
            this.label86 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.DateQueryButton = new Telerik.WinControls.UI.RadButton();
            this.lbtitle = new System.Windows.Forms.Label();
            this.PauseGroupBox = new System.Windows.Forms.GroupBox();
            this.PauseButton = new Telerik.WinControls.UI.RadButton();
            this.label82 = new System.Windows.Forms.Label();
            this.radTextBox4 = new Telerik.WinControls.UI.RadTextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.AnalysisGroupBox = new System.Windows.Forms.GroupBox();
            this.dgv_analyses = new Telerik.WinControls.UI.RadGridView();
            this.pnlWays = new System.Windows.Forms.Panel();
            this.lb_ways = new System.Windows.Forms.Label();
            this.DeviceGroupBox = new System.Windows.Forms.GroupBox();
            this.label87 = new System.Windows.Forms.Label();
            this.combox_duankou = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.combox_curtime = new System.Windows.Forms.ComboBox();
            this.GoodsQueryButton = new Telerik.WinControls.UI.RadButton();
            this.lb_fanke = new System.Windows.Forms.Label();
            this.lb_liulan = new System.Windows.Forms.Label();
            this.lb_maijia = new System.Windows.Forms.Label();
            this.lb_zhuhualv = new System.Windows.Forms.Label();
            this.lb_duankou = new System.Windows.Forms.Label();
            this.ItemGroupBox = new System.Windows.Forms.GroupBox();
            this.img_item = new System.Windows.Forms.PictureBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_visitors = new System.Windows.Forms.Label();
            this.lb_buyers = new System.Windows.Forms.Label();
            this.lb_browsers = new System.Windows.Forms.Label();
            this.lb_rate = new System.Windows.Forms.Label();
            this.radtab4 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage17 = new Telerik.WinControls.UI.TabItem();
            this.tabPage20 = new Telerik.WinControls.UI.TabItem();
            this.tabPage13 = new Telerik.WinControls.UI.TabItem();
            this.tabPage14 = new Telerik.WinControls.UI.TabItem();
            this.tabPage21 = new Telerik.WinControls.UI.TabItem();
            this.tabPage31 = new Telerik.WinControls.UI.TabItem();
            this.tabPage63 = new Telerik.WinControls.UI.TabItem();
            this.tabPage28 = new Telerik.WinControls.UI.TabItem();
            this.radTabStrip6 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage18 = new Telerik.WinControls.UI.TabItem();
            this.contextMenuStrip9 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.KeywordReportGrid = new Telerik.WinControls.UI.RadGridView();
            this.pnlGjc = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_Gjc = new Telerik.WinControls.UI.RadTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_BbUrl = new Telerik.WinControls.UI.RadTextBox();
            this.drp_GjcBb = new Telerik.WinControls.UI.RadComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_GjcSd = new Telerik.WinControls.UI.RadTextBox();
            this.btn_GjcBb = new Telerik.WinControls.UI.RadButton();
            this.lb_Gjcstate = new System.Windows.Forms.Label();
            this.radTabStrip5 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage19 = new Telerik.WinControls.UI.TabItem();
            this.queryTabContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.grv_ListBb = new Telerik.WinControls.UI.RadGridView();
            this.pnlList = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_List = new Telerik.WinControls.UI.RadTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_ListBbUrl = new Telerik.WinControls.UI.RadTextBox();
            this.drp_ListBb = new Telerik.WinControls.UI.RadComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_ListSd = new Telerik.WinControls.UI.RadTextBox();
            this.btn_ListBb = new Telerik.WinControls.UI.RadButton();
            this.lb_Liststate = new System.Windows.Forms.Label();
            this.DownloadedKeywordGrid = new Telerik.WinControls.UI.RadGridView();
            this.pnlLz = new System.Windows.Forms.Panel();
            this.TimeRangeComboBox = new Telerik.WinControls.UI.RadComboBox();
            this.DownloadTrafficButton = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.PvRangeBox = new Telerik.WinControls.UI.RadTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.MaxPvBox = new System.Windows.Forms.TextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtSD = new Telerik.WinControls.UI.RadTextBox();
            this.skinButton8 = new Telerik.WinControls.UI.RadButton();
            this.CategoryResultGrid = new Telerik.WinControls.UI.RadGridView();
            this.pnlTrack = new System.Windows.Forms.Panel();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.radCmbSpan = new Telerik.WinControls.UI.RadComboBox();
            this.radBtnAction = new Telerik.WinControls.UI.RadButton();
            this.radBtnEnd = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label59 = new System.Windows.Forms.Label();
            this.RoundCountLabel = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.CountdownLabel = new System.Windows.Forms.Label();
            this.ling = new System.Windows.Forms.Label();
            this.radTabStrip7 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabPage22 = new Telerik.WinControls.UI.TabItem();
            this.tabPage24 = new Telerik.WinControls.UI.TabItem();
            this.tabPage23 = new Telerik.WinControls.UI.TabItem();
            this.tabPage25 = new Telerik.WinControls.UI.TabItem();
            this.tabPage26 = new Telerik.WinControls.UI.TabItem();
            this.tabPage27 = new Telerik.WinControls.UI.TabItem();
            this.ShopFlowTab = new Telerik.WinControls.UI.TabItem();
            this.ItemFlowTab = new Telerik.WinControls.UI.TabItem();
            this.TopKeywordFlowTab = new Telerik.WinControls.UI.TabItem();
            this.RegionFlowTab = new Telerik.WinControls.UI.TabItem();
            this.ShopBusinessTab = new Telerik.WinControls.UI.TabItem();
            this.ItemConversionTab = new Telerik.WinControls.UI.TabItem();
            this.AllAnalysisTab = new Telerik.WinControls.UI.TabItem();
            this.TrafficGrid = new Telerik.WinControls.UI.RadGridView();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radBtnDownLL = new Telerik.WinControls.UI.RadButton();
            this.llProgressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.llTopNameLabel = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.llTopPvLabel = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblFname = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.AdGrid = new Telerik.WinControls.UI.RadGridView();
            this.webBrowser3 = new System.Windows.Forms.WebBrowser();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radBtnDownGG = new Telerik.WinControls.UI.RadButton();
            this.rpbGG = new Telerik.WinControls.UI.RadProgressBar();
            this.ggTopNameLabel = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ggTopTempLabel = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.ReportGrid = new Telerik.WinControls.UI.RadGridView();
            this.webBrowser4 = new System.Windows.Forms.WebBrowser();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radBtnBB = new Telerik.WinControls.UI.RadButton();
            this.rpbBB = new Telerik.WinControls.UI.RadProgressBar();
            this.bbTopNameLabel = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lblBBf = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.webBrowser5 = new System.Windows.Forms.WebBrowser();
            this.webBrowser6 = new System.Windows.Forms.WebBrowser();
            this.webBrowser7 = new System.Windows.Forms.WebBrowser();
            this.TmallResultGrid = new Telerik.WinControls.UI.RadGridView();
            this.TmallKeywordGrid = new Telerik.WinControls.UI.RadGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label64 = new System.Windows.Forms.Label();
            this.lbl_Tmall_ed = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.lbl_Tmall_times = new System.Windows.Forms.Label();
            this.lbl_Tmall_ing = new System.Windows.Forms.Label();
            this.pnlTmall = new System.Windows.Forms.Panel();
            this.DownloadButton = new Telerik.WinControls.UI.RadButton();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.rBTmallZ = new Telerik.WinControls.UI.RadButton();
            this.label67 = new System.Windows.Forms.Label();
            this.rcmb_Tmall = new Telerik.WinControls.UI.RadComboBox();
            this.rBtn_Tmall_Start = new Telerik.WinControls.UI.RadButton();
            this.TmallButton = new Telerik.WinControls.UI.RadButton();
            this.rBtn_Tmall_Exp = new Telerik.WinControls.UI.RadButton();
            this.lbl_Tmall_State = new System.Windows.Forms.Label();
            this.TmGrid = new Telerik.WinControls.UI.RadGridView();
            this.pnlTm = new System.Windows.Forms.Panel();
            this.label62 = new System.Windows.Forms.Label();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.radComboBox3 = new Telerik.WinControls.UI.RadComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.radTextBox3 = new Telerik.WinControls.UI.RadTextBox();
            this.TmQueryButton = new Telerik.WinControls.UI.RadButton();
            this.lblTM = new System.Windows.Forms.Label();
            this.uc_map1 = new TaobaoSEO.uc.uc_map();
            this.MorenSearchTimer = new System.Windows.Forms.Timer(this.components);
            this.RenqiSearchTimer = new System.Windows.Forms.Timer(this.components);
            this.TianmaoSearchTimer = new System.Windows.Forms.Timer(this.components);
            this.LeimuSearchTimer = new System.Windows.Forms.Timer(this.components);
            this.TrackTimer = new System.Windows.Forms.Timer(this.components);
            this.TickTimer = new System.Windows.Forms.Timer(this.components);
            this.searchTimer = new System.Windows.Forms.Timer(this.components);
            this.countdownTimer = new System.Windows.Forms.Timer(this.components);
            this.intervalTimer = new System.Windows.Forms.Timer(this.components);
            this.syncTimer = new System.Windows.Forms.Timer(this.components);
            this.ExportDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.helpMenuItem });
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "认证过期";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Text = "浏览权重";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Text = "历史记录";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem9, this.toolStripMenuItem10, this.toolStripMenuItem11 });
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "帐号";
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(800, 40);
            this.panel7.Controls.Add(this.radButton2);
            this.panel7.Controls.Add(this.linkLabel1);
            this.panel7.Controls.Add(this.linkLabel3);
            // 
            // radButton2
            // 
            this.radButton2.Location = new System.Drawing.Point(8, 8);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(110, 26);
            this.radButton2.Text = "更新关键词库";
            this.radButton2.Click += new System.EventHandler(this.LaunchKeywordUpdater);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(126, 13);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "成为高手";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new System.Drawing.Point(188, 13);
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Text = "服务市场";
            this.linkLabel3.Click += new System.EventHandler(this.linkLabel3_Click);
            // 
            // TrayIcon
            // 
            this.TrayIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.TrayIcon.Icon = System.Drawing.SystemIcons.Application;
            this.TrayIcon.Text = "淘宝SEO";
            this.TrayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.显示ToolStripMenuItem, this.退出ToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // 显示ToolStripMenuItem
            // 
            this.显示ToolStripMenuItem.Name = "显示ToolStripMenuItem";
            this.显示ToolStripMenuItem.Text = "显示";
            this.显示ToolStripMenuItem.Click += new System.EventHandler(this.显示ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // DataWorker
            // 
            this.DataWorker.WorkerReportsProgress = true;
            this.DataWorker.WorkerSupportsCancellation = true;
            // 
            // radtab
            // 
            this.radtab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radtab.Name = "radtab";
            this.radtab.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabItem1, this.tabItem2, this.tabItem3, this.tabPage41, this.tabPage59, this.tabItem4 });
            this.radtab.TabSelected += this.radtab_TabSelected;
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "宝贝词库";
            this.tabItem1.ContentPanel.Controls.Add(this.radButton9);
            this.tabItem1.ContentPanel.Controls.Add(this.radTabStrip1);
            this.tabItem1.ContentPanel.Controls.Add(this.panel9);
            this.tabItem1.ContentPanel.Padding = new System.Windows.Forms.Padding(0, 24, 0, 0);
            this.tabItem1.ContentPanel.Controls.Add(this.radTabStrip1);
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "店铺诊断";
            this.tabItem2.ContentPanel.Controls.Add(this.radtab2);
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "标题优化";
            this.tabItem3.ContentPanel.Controls.Add(this.radtab3);
            // 
            // tabPage41
            // 
            this.tabPage41.Name = "tabPage41";
            this.tabPage41.Text = "精准流量";
            this.tabPage41.ContentPanel.Controls.Add(this.acturDlistTime1);
            // 
            // tabPage59
            // 
            this.tabPage59.Name = "tabPage59";
            this.tabPage59.Text = "生意参谋";
            this.tabPage59.ContentPanel.Controls.Add(this.seed_tab);
            // 
            // tabItem4
            // 
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "排名查询";
            this.tabItem4.ContentPanel.Controls.Add(this.radtab4);
            // 
            // radButton9
            // 
            this.radButton9.Location = new System.Drawing.Point(2, 2);
            this.radButton9.Name = "radButton9";
            this.radButton9.Size = new System.Drawing.Size(104, 20);
            this.radButton9.BackColor = System.Drawing.Color.LightSteelBlue;
            this.radButton9.Click += new System.EventHandler(this.radButton9_Click);
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabItem5, this.tabItem7, this.tabItem8, this.tabItem6, this.tabPage32, this.tab1, this.tab2, this.tab3, this.tab4, this.tab5 });
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(112, 600);
            this.panel9.AutoScroll = true;
            this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.HandlePaint);
            this.panel9.Controls.Add(this.radButton1);
            this.panel9.Controls.Add(this.rb1);
            this.panel9.Controls.Add(this.rb2);
            this.panel9.Controls.Add(this.rb3);
            this.panel9.Controls.Add(this.rb4);
            this.panel9.Controls.Add(this.rb5);
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(40, 154);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(24, 24);
            this.radButton1.BackColor = System.Drawing.Color.LightGreen;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // rb1
            // 
            this.rb1.Location = new System.Drawing.Point(4, 4);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(100, 30);
            this.rb1.Text = "宝贝词库1";
            this.rb1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb1.FlatAppearance.BorderSize = 0;
            this.rb1.Tag = 1;
            this.rb1.Click += new System.EventHandler(this.rb5_Click);
            // 
            // rb2
            // 
            this.rb2.Location = new System.Drawing.Point(4, 34);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(100, 30);
            this.rb2.Text = "宝贝词库2";
            this.rb2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb2.FlatAppearance.BorderSize = 0;
            this.rb2.Tag = 2;
            this.rb2.Click += new System.EventHandler(this.rb5_Click);
            // 
            // rb3
            // 
            this.rb3.Location = new System.Drawing.Point(4, 64);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(100, 30);
            this.rb3.Text = "宝贝词库3";
            this.rb3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb3.FlatAppearance.BorderSize = 0;
            this.rb3.Tag = 3;
            this.rb3.Click += new System.EventHandler(this.rb5_Click);
            // 
            // rb4
            // 
            this.rb4.Location = new System.Drawing.Point(4, 94);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(100, 30);
            this.rb4.Text = "宝贝词库4";
            this.rb4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb4.FlatAppearance.BorderSize = 0;
            this.rb4.Tag = 4;
            this.rb4.Click += new System.EventHandler(this.rb5_Click);
            // 
            // rb5
            // 
            this.rb5.Location = new System.Drawing.Point(4, 124);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(100, 30);
            this.rb5.Text = "宝贝词库5";
            this.rb5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb5.FlatAppearance.BorderSize = 0;
            this.rb5.Tag = 5;
            this.rb5.Click += new System.EventHandler(this.rb5_Click);
            // 
            // tabItem5
            // 
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = "通用词";
            this.tabItem5.ContentPanel.Controls.Add(this.commonFilterControl);
            // 
            // tabItem7
            // 
            this.tabItem7.Name = "tabItem7";
            this.tabItem7.Text = "类目词";
            // 
            // tabItem8
            // 
            this.tabItem8.Name = "tabItem8";
            this.tabItem8.Text = "词库管理";
            this.tabItem8.ContentPanel.Controls.Add(this.mfFilterControl);
            // 
            // tabItem6
            // 
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Text = "常用词";
            // 
            // tabPage32
            // 
            this.tabPage32.Name = "tabPage32";
            this.tabPage32.Text = "优化检测";
            this.tabPage32.ContentPanel.Controls.Add(this.emptyWordControl);
            // 
            // tab1
            // 
            this.tab1.Name = "tab1";
            this.tab1.Text = "无";
            this.tab1.ContentPanel.Controls.Add(this.babyWordEditor1);
            // 
            // tab2
            // 
            this.tab2.Name = "tab2";
            this.tab2.Text = "无";
            this.tab2.ContentPanel.Controls.Add(this.babyWordEditor2);
            // 
            // tab3
            // 
            this.tab3.Name = "tab3";
            this.tab3.Text = "无";
            this.tab3.ContentPanel.Controls.Add(this.babyWordEditor3);
            // 
            // tab4
            // 
            this.tab4.Name = "tab4";
            this.tab4.Text = "无";
            this.tab4.ContentPanel.Controls.Add(this.babyWordEditor4);
            // 
            // tab5
            // 
            this.tab5.Name = "tab5";
            this.tab5.Text = "无";
            this.tab5.ContentPanel.Controls.Add(this.babyWordEditor5);
            // 
            // babyWordEditor1
            // 
            this.babyWordEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.babyWordEditor1.Tag = "tab1";
            this.babyWordEditor1.UpdateAction += this.UpdateTabText;
            this.babyWordEditor1.UpdateTitleClick += this.ShowTitleUpdate;
            this.babyWordEditor1.DeleAction += this.DeleteWordLibrary;
            // 
            // babyWordEditor2
            // 
            this.babyWordEditor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.babyWordEditor2.Tag = "tab2";
            this.babyWordEditor2.UpdateAction += this.UpdateTabText;
            this.babyWordEditor2.UpdateTitleClick += this.ShowTitleUpdate;
            this.babyWordEditor2.DeleAction += this.DeleteWordLibrary;
            // 
            // babyWordEditor3
            // 
            this.babyWordEditor3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.babyWordEditor3.Tag = "tab3";
            this.babyWordEditor3.UpdateAction += this.UpdateTabText;
            this.babyWordEditor3.UpdateTitleClick += this.ShowTitleUpdate;
            this.babyWordEditor3.DeleAction += this.DeleteWordLibrary;
            // 
            // babyWordEditor4
            // 
            this.babyWordEditor4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.babyWordEditor4.Tag = "tab4";
            this.babyWordEditor4.UpdateAction += this.UpdateTabText;
            this.babyWordEditor4.UpdateTitleClick += this.ShowTitleUpdate;
            this.babyWordEditor4.DeleAction += this.DeleteWordLibrary;
            // 
            // babyWordEditor5
            // 
            this.babyWordEditor5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.babyWordEditor5.Tag = "tab5";
            this.babyWordEditor5.UpdateAction += this.UpdateTabText;
            this.babyWordEditor5.UpdateTitleClick += this.ShowTitleUpdate;
            this.babyWordEditor5.DeleAction += this.DeleteWordLibrary;
            // 
            // radtab2
            // 
            this.radtab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radtab2.Name = "radtab2";
            this.radtab2.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage0, this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7, this.tabPage8, this.tabPage9, this.tabPage33, this.tabPage34 });
            this.radtab2.TabSelected += this.radtab2_TabSelected;
            // 
            // tabPage0
            // 
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Text = "宝贝列表";
            this.tabPage0.ContentPanel.Controls.Add(this.BbxGrid);
            this.tabPage0.ContentPanel.Controls.Add(this.ItemRankGrid);
            this.tabPage0.ContentPanel.Controls.Add(this.groupBox1);
            this.tabPage0.ContentPanel.Controls.Add(this.pnlSync);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "隐形降权";
            this.tabPage1.ContentPanel.Controls.Add(this.ItemSyncGrid);
            this.tabPage1.ContentPanel.Controls.Add(this.pnlRowLimit);
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "店铺评分";
            this.tabPage2.ContentPanel.Controls.Add(this.DataPreviewGrid);
            this.tabPage2.ContentPanel.Controls.Add(this.pnlWarn);
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "上下架分布";
            this.tabPage3.ContentPanel.Controls.Add(this.DataGrid);
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "标题检查";
            this.tabPage4.ContentPanel.Controls.Add(this.TitleCheckGrid);
            this.tabPage4.ContentPanel.Controls.Add(this.radGroupBox6);
            // 
            // tabPage5
            // 
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "橱窗属性";
            this.tabPage5.ContentPanel.Controls.Add(this.AttributeCheckGrid);
            this.tabPage5.ContentPanel.Controls.Add(this.radGroupBox7);
            // 
            // tabPage6
            // 
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "零销量宝贝";
            this.tabPage6.ContentPanel.Controls.Add(this.dgv_ling);
            // 
            // tabPage7
            // 
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "滞销宝贝";
            this.tabPage7.ContentPanel.Controls.Add(this.RealtimeGrid);
            // 
            // tabPage8
            // 
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "内部竞争";
            this.tabPage8.ContentPanel.Controls.Add(this.GroupedItemGrid);
            this.tabPage8.ContentPanel.Controls.Add(this.radGroupBox8);
            // 
            // tabPage9
            // 
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "标题/属性优化";
            this.tabPage9.ContentPanel.Controls.Add(this.splitOptimize);
            // 
            // tabPage33
            // 
            this.tabPage33.Name = "tabPage33";
            this.tabPage33.Text = "宝贝分析";
            this.tabPage33.ContentPanel.Controls.Add(this.radTabStrip2);
            // 
            // tabPage34
            // 
            this.tabPage34.Name = "tabPage34";
            this.tabPage34.Text = "类目词搜索";
            this.tabPage34.ContentPanel.Controls.Add(this.LmGrid);
            this.tabPage34.ContentPanel.Controls.Add(this.sdgv_LMresult);
            this.tabPage34.ContentPanel.Controls.Add(this.pnlSearch);
            // 
            // BbxGrid
            // 
            this.BbxGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BbxGrid.Name = "BbxGrid";
            gridViewTextBoxColumn1.FieldName = "No";
            gridViewTextBoxColumn1.HeaderText = "序号";
            gridViewTextBoxColumn1.UniqueName = "column1";
            gridViewTextBoxColumn1.Width = 50;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            gridViewImageColumn2.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn2.FieldName = "Img";
            gridViewImageColumn2.HeaderText = "图片";
            gridViewImageColumn2.UniqueName = "column2";
            gridViewImageColumn2.Width = 70;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn2);
            gridViewTextBoxColumn3.FieldName = "BBName";
            gridViewTextBoxColumn3.HeaderText = "宝贝名称";
            gridViewTextBoxColumn3.UniqueName = "column3";
            gridViewTextBoxColumn3.Width = 260;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            gridViewTextBoxColumn4.FieldName = "SaleNum";
            gridViewTextBoxColumn4.HeaderText = "销量";
            gridViewTextBoxColumn4.UniqueName = "column4";
            gridViewTextBoxColumn4.Width = 60;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            gridViewTextBoxColumn5.FieldName = "ZHlv";
            gridViewTextBoxColumn5.HeaderText = "转化率";
            gridViewTextBoxColumn5.UniqueName = "column5";
            gridViewTextBoxColumn5.Width = 70;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            gridViewTextBoxColumn6.FieldName = "TLdate";
            gridViewTextBoxColumn6.HeaderText = "停留时间";
            gridViewTextBoxColumn6.UniqueName = "column6";
            gridViewTextBoxColumn6.Width = 90;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
            gridViewTextBoxColumn7.FieldName = "SYdate";
            gridViewTextBoxColumn7.HeaderText = "剩余时间";
            gridViewTextBoxColumn7.UniqueName = "column7";
            gridViewTextBoxColumn7.Width = 110;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
            gridViewTextBoxColumn8.FieldName = "BBId";
            gridViewTextBoxColumn8.HeaderText = "宝贝ID";
            gridViewTextBoxColumn8.UniqueName = "column8";
            gridViewTextBoxColumn8.Width = 100;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            gridViewTextBoxColumn9.FieldName = "Url";
            gridViewTextBoxColumn9.HeaderText = "链接";
            gridViewTextBoxColumn9.IsVisible = false;
            gridViewTextBoxColumn9.UniqueName = "column9";
            gridViewTextBoxColumn9.Width = 150;
            this.BbxGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.BbxGrid.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgvBBX_CellDoubleClick);
            // 
            // ItemRankGrid
            // 
            this.ItemRankGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ItemRankGrid.Name = "ItemRankGrid";
            this.ItemRankGrid.Size = new System.Drawing.Size(800, 0);
            gridViewTextBoxColumn10.HeaderText = "序号";
            gridViewTextBoxColumn10.UniqueName = "column1";
            gridViewTextBoxColumn10.Width = 50;
            this.ItemRankGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn10);
            gridViewImageColumn11.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn11.HeaderText = "图片";
            gridViewImageColumn11.UniqueName = "column2";
            gridViewImageColumn11.Width = 80;
            this.ItemRankGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn11);
            gridViewTextBoxColumn12.HeaderText = "宝贝名称";
            gridViewTextBoxColumn12.UniqueName = "column3";
            gridViewTextBoxColumn12.Width = 260;
            this.ItemRankGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn12);
            gridViewTextBoxColumn13.HeaderText = "排名";
            gridViewTextBoxColumn13.UniqueName = "column4";
            gridViewTextBoxColumn13.Width = 120;
            this.ItemRankGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn13);
            gridViewTextBoxColumn14.HeaderText = "宝贝ID";
            gridViewTextBoxColumn14.UniqueName = "column5";
            gridViewTextBoxColumn14.Width = 120;
            this.ItemRankGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.ItemRankGrid.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 50);
            this.groupBox1.Text = "同步进度";
            this.groupBox1.Controls.Add(this.TotalProgressBar);
            this.groupBox1.Controls.Add(this.ItemProgressBar);
            this.groupBox1.Controls.Add(this.lblprocess);
            this.groupBox1.Controls.Add(this.StatusLabel2);
            this.groupBox1.Controls.Add(this.LastSyncLabel);
            // 
            // TotalProgressBar
            // 
            this.TotalProgressBar.Location = new System.Drawing.Point(8, 18);
            this.TotalProgressBar.Name = "TotalProgressBar";
            this.TotalProgressBar.Size = new System.Drawing.Size(200, 20);
            this.TotalProgressBar.Maximum = 100;
            // 
            // ItemProgressBar
            // 
            this.ItemProgressBar.Location = new System.Drawing.Point(216, 18);
            this.ItemProgressBar.Name = "ItemProgressBar";
            this.ItemProgressBar.Size = new System.Drawing.Size(200, 20);
            this.ItemProgressBar.Maximum = 100;
            // 
            // lblprocess
            // 
            this.lblprocess.Location = new System.Drawing.Point(424, 23);
            this.lblprocess.AutoSize = true;
            this.lblprocess.Name = "lblprocess";
            this.lblprocess.Text = "0/0";
            this.lblprocess.Visible = false;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.Location = new System.Drawing.Point(473, 23);
            this.StatusLabel2.AutoSize = true;
            this.StatusLabel2.Name = "StatusLabel2";
            this.StatusLabel2.Text = "";
            // 
            // LastSyncLabel
            // 
            this.LastSyncLabel.Location = new System.Drawing.Point(733, 23);
            this.LastSyncLabel.AutoSize = true;
            this.LastSyncLabel.Name = "LastSyncLabel";
            this.LastSyncLabel.Text = "";
            // 
            // pnlSync
            // 
            this.pnlSync.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSync.Name = "pnlSync";
            this.pnlSync.Size = new System.Drawing.Size(800, 40);
            this.pnlSync.Controls.Add(this.SyncButton);
            this.pnlSync.Controls.Add(this.chckSX);
            this.pnlSync.Controls.Add(this.lnkSM);
            this.pnlSync.Controls.Add(this.SortComboBox);
            this.pnlSync.Controls.Add(this.radcmbTL);
            // 
            // SyncButton
            // 
            this.SyncButton.Location = new System.Drawing.Point(8, 8);
            this.SyncButton.Name = "SyncButton";
            this.SyncButton.Size = new System.Drawing.Size(110, 26);
            this.SyncButton.Text = "同步店铺数据";
            this.SyncButton.Click += new System.EventHandler(this.btnTBSJ_Click);
            // 
            // chckSX
            // 
            this.chckSX.Location = new System.Drawing.Point(126, 8);
            this.chckSX.Name = "chckSX";
            this.chckSX.Size = new System.Drawing.Size(90, 20);
            this.chckSX.Text = "同步属性";
            this.chckSX.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chckSX_ToggleStateChanged);
            // 
            // lnkSM
            // 
            this.lnkSM.Location = new System.Drawing.Point(224, 13);
            this.lnkSM.AutoSize = true;
            this.lnkSM.Name = "lnkSM";
            this.lnkSM.Text = "说明";
            this.lnkSM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSM_LinkClicked);
            // 
            // SortComboBox
            // 
            this.SortComboBox.Location = new System.Drawing.Point(264, 8);
            this.SortComboBox.Name = "SortComboBox";
            this.SortComboBox.Size = new System.Drawing.Size(120, 22);
            this.SortComboBox.SelectedIndexChanged += new System.EventHandler(this.radcmbZH_SelectedIndexChanged);
            this.SortComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SortComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("本周转化率", "0"), new Telerik.WinControls.UI.RadComboBoxItem("上周转化率", "1") });
            // 
            // radcmbTL
            // 
            this.radcmbTL.Location = new System.Drawing.Point(392, 8);
            this.radcmbTL.Name = "radcmbTL";
            this.radcmbTL.Size = new System.Drawing.Size(120, 22);
            this.radcmbTL.SelectedIndexChanged += new System.EventHandler(this.radcmbTL_SelectedIndexChanged);
            this.radcmbTL.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radcmbTL.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("本周停留时间", "0"), new Telerik.WinControls.UI.RadComboBoxItem("上周停留时间", "1"), new Telerik.WinControls.UI.RadComboBoxItem("前周停留时间", "2"), new Telerik.WinControls.UI.RadComboBoxItem("近期停留时间", "3") });
            // 
            // ItemSyncGrid
            // 
            this.ItemSyncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemSyncGrid.Name = "ItemSyncGrid";
            gridViewImageColumn15.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn15.FieldName = "image";
            gridViewImageColumn15.HeaderText = "图片";
            gridViewImageColumn15.UniqueName = "column1";
            gridViewImageColumn15.Width = 70;
            this.ItemSyncGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn15);
            gridViewTextBoxColumn16.FieldName = "baoName";
            gridViewTextBoxColumn16.HeaderText = "宝贝名称";
            gridViewTextBoxColumn16.UniqueName = "column2";
            gridViewTextBoxColumn16.Width = 260;
            this.ItemSyncGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn16);
            gridViewTextBoxColumn17.FieldName = "bbID";
            gridViewTextBoxColumn17.HeaderText = "排名";
            gridViewTextBoxColumn17.UniqueName = "column3";
            gridViewTextBoxColumn17.Width = 60;
            this.ItemSyncGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn17);
            gridViewTextBoxColumn18.FieldName = "XL";
            gridViewTextBoxColumn18.HeaderText = "销量";
            gridViewTextBoxColumn18.UniqueName = "column4";
            gridViewTextBoxColumn18.Width = 60;
            this.ItemSyncGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn18);
            gridViewTextBoxColumn19.FieldName = "tag";
            gridViewTextBoxColumn19.HeaderText = "到达顺序";
            gridViewTextBoxColumn19.UniqueName = "column5";
            gridViewTextBoxColumn19.Width = 70;
            this.ItemSyncGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn19);
            gridViewTextBoxColumn20.FieldName = "CZ";
            gridViewTextBoxColumn20.HeaderText = "差值";
            gridViewTextBoxColumn20.UniqueName = "column6";
            gridViewTextBoxColumn20.Width = 60;
            this.ItemSyncGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn20);
            gridViewTextBoxColumn21.FieldName = "res";
            gridViewTextBoxColumn21.HeaderText = "诊断结果";
            gridViewTextBoxColumn21.UniqueName = "column7";
            gridViewTextBoxColumn21.Width = 160;
            this.ItemSyncGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn21);
            // 
            // pnlRowLimit
            // 
            this.pnlRowLimit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRowLimit.Name = "pnlRowLimit";
            this.pnlRowLimit.Size = new System.Drawing.Size(800, 30);
            this.pnlRowLimit.Controls.Add(this.RowLimitLabel);
            this.pnlRowLimit.Controls.Add(this.JqLink);
            // 
            // RowLimitLabel
            // 
            this.RowLimitLabel.Location = new System.Drawing.Point(8, 13);
            this.RowLimitLabel.AutoSize = true;
            this.RowLimitLabel.Name = "RowLimitLabel";
            this.RowLimitLabel.Text = "只显示前20个宝贝的诊断结果";
            this.RowLimitLabel.Visible = false;
            // 
            // JqLink
            // 
            this.JqLink.Location = new System.Drawing.Point(200, 13);
            this.JqLink.AutoSize = true;
            this.JqLink.Name = "JqLink";
            this.JqLink.Text = "了解更多";
            this.JqLink.Visible = false;
            this.JqLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblJQ_LinkClicked);
            // 
            // DataPreviewGrid
            // 
            this.DataPreviewGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataPreviewGrid.Name = "DataPreviewGrid";
            gridViewTextBoxColumn22.FieldName = "QZ0";
            gridViewTextBoxColumn22.HeaderText = "项目";
            gridViewTextBoxColumn22.UniqueName = "column1";
            gridViewTextBoxColumn22.Width = 160;
            this.DataPreviewGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn22);
            gridViewTextBoxColumn23.FieldName = "QZ1";
            gridViewTextBoxColumn23.HeaderText = "本店";
            gridViewTextBoxColumn23.UniqueName = "column2";
            gridViewTextBoxColumn23.Width = 90;
            this.DataPreviewGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn23);
            gridViewTextBoxColumn24.FieldName = "QZ2";
            gridViewTextBoxColumn24.HeaderText = "比较";
            gridViewTextBoxColumn24.UniqueName = "column3";
            gridViewTextBoxColumn24.Width = 70;
            this.DataPreviewGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn24);
            gridViewTextBoxColumn25.FieldName = "QZ3";
            gridViewTextBoxColumn25.HeaderText = "行业";
            gridViewTextBoxColumn25.UniqueName = "column4";
            gridViewTextBoxColumn25.Width = 90;
            this.DataPreviewGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn25);
            gridViewTextBoxColumn26.FieldName = "QZ4";
            gridViewTextBoxColumn26.HeaderText = "标记";
            gridViewTextBoxColumn26.IsVisible = false;
            gridViewTextBoxColumn26.UniqueName = "column5";
            gridViewTextBoxColumn26.Width = 50;
            this.DataPreviewGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn26);
            gridViewTextBoxColumn27.FieldName = "QZ5";
            gridViewTextBoxColumn27.HeaderText = "结论";
            gridViewTextBoxColumn27.UniqueName = "column6";
            gridViewTextBoxColumn27.Width = 90;
            this.DataPreviewGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn27);
            // 
            // pnlWarn
            // 
            this.pnlWarn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlWarn.Name = "pnlWarn";
            this.pnlWarn.Size = new System.Drawing.Size(800, 30);
            this.pnlWarn.Controls.Add(this.lblWarn);
            this.pnlWarn.Controls.Add(this.lklblWarn);
            // 
            // lblWarn
            // 
            this.lblWarn.Location = new System.Drawing.Point(8, 13);
            this.lblWarn.AutoSize = true;
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Text = "店铺存在问题";
            this.lblWarn.Visible = false;
            // 
            // lklblWarn
            // 
            this.lklblWarn.Location = new System.Drawing.Point(96, 13);
            this.lklblWarn.AutoSize = true;
            this.lklblWarn.Name = "lklblWarn";
            this.lklblWarn.Text = "查看";
            this.lklblWarn.Visible = false;
            // 
            // DataGrid
            // 
            this.DataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGrid.Name = "DataGrid";
            gridViewTextBoxColumn28.HeaderText = "时段";
            gridViewTextBoxColumn28.UniqueName = "column1";
            gridViewTextBoxColumn28.Width = 110;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn28);
            gridViewTextBoxColumn29.HeaderText = "星期一";
            gridViewTextBoxColumn29.UniqueName = "column2";
            gridViewTextBoxColumn29.Width = 70;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn29);
            gridViewTextBoxColumn30.HeaderText = "星期二";
            gridViewTextBoxColumn30.UniqueName = "column3";
            gridViewTextBoxColumn30.Width = 70;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn30);
            gridViewTextBoxColumn31.HeaderText = "星期三";
            gridViewTextBoxColumn31.UniqueName = "column4";
            gridViewTextBoxColumn31.Width = 70;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn31);
            gridViewTextBoxColumn32.HeaderText = "星期四";
            gridViewTextBoxColumn32.UniqueName = "column5";
            gridViewTextBoxColumn32.Width = 70;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn32);
            gridViewTextBoxColumn33.HeaderText = "星期五";
            gridViewTextBoxColumn33.UniqueName = "column6";
            gridViewTextBoxColumn33.Width = 70;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn33);
            gridViewTextBoxColumn34.HeaderText = "星期六";
            gridViewTextBoxColumn34.UniqueName = "column7";
            gridViewTextBoxColumn34.Width = 70;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn34);
            gridViewTextBoxColumn35.HeaderText = "星期日";
            gridViewTextBoxColumn35.UniqueName = "column8";
            gridViewTextBoxColumn35.Width = 70;
            this.DataGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn35);
            // 
            // TitleCheckGrid
            // 
            this.TitleCheckGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleCheckGrid.Name = "TitleCheckGrid";
            gridViewTextBoxColumn36.HeaderText = "序号";
            gridViewTextBoxColumn36.UniqueName = "column1";
            gridViewTextBoxColumn36.Width = 50;
            this.TitleCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn36);
            gridViewImageColumn37.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn37.HeaderText = "图片";
            gridViewImageColumn37.UniqueName = "column2";
            gridViewImageColumn37.Width = 80;
            this.TitleCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn37);
            gridViewTextBoxColumn38.HeaderText = "宝贝ID";
            gridViewTextBoxColumn38.UniqueName = "column3";
            gridViewTextBoxColumn38.Width = 100;
            this.TitleCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn38);
            gridViewTextBoxColumn39.HeaderText = "宝贝标题";
            gridViewTextBoxColumn39.UniqueName = "column4";
            gridViewTextBoxColumn39.Width = 300;
            this.TitleCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn39);
            gridViewTextBoxColumn40.HeaderText = "长度够";
            gridViewTextBoxColumn40.UniqueName = "column5";
            gridViewTextBoxColumn40.Width = 60;
            this.TitleCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn40);
            gridViewTextBoxColumn41.HeaderText = "一口气";
            gridViewTextBoxColumn41.UniqueName = "column6";
            gridViewTextBoxColumn41.Width = 60;
            this.TitleCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn41);
            gridViewTextBoxColumn42.HeaderText = "重复";
            gridViewTextBoxColumn42.UniqueName = "column7";
            gridViewTextBoxColumn42.Width = 60;
            this.TitleCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn42);
            // 
            // radGroupBox6
            // 
            this.radGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox6.Name = "radGroupBox6";
            this.radGroupBox6.Size = new System.Drawing.Size(800, 52);
            this.radGroupBox6.Text = "筛选条件";
            this.radGroupBox6.Controls.Add(this.CdLabel);
            this.radGroupBox6.Controls.Add(this.CdComboBox);
            this.radGroupBox6.Controls.Add(this.SingleWordLabel);
            this.radGroupBox6.Controls.Add(this.SingleWordComboBox);
            this.radGroupBox6.Controls.Add(this.CfLabel);
            this.radGroupBox6.Controls.Add(this.CfComboBox);
            this.radGroupBox6.Controls.Add(this.skbCK);
            // 
            // CdLabel
            // 
            this.CdLabel.Location = new System.Drawing.Point(8, 18);
            this.CdLabel.Name = "CdLabel";
            this.CdLabel.Size = new System.Drawing.Size(100, 22);
            this.CdLabel.Text = "长度够";
            // 
            // CdComboBox
            // 
            this.CdComboBox.Location = new System.Drawing.Point(116, 18);
            this.CdComboBox.Name = "CdComboBox";
            this.CdComboBox.Size = new System.Drawing.Size(120, 22);
            this.CdComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.CdComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("不限", "0"), new Telerik.WinControls.UI.RadComboBoxItem("是", "1"), new Telerik.WinControls.UI.RadComboBoxItem("否", "2") });
            // 
            // SingleWordLabel
            // 
            this.SingleWordLabel.Location = new System.Drawing.Point(244, 18);
            this.SingleWordLabel.Name = "SingleWordLabel";
            this.SingleWordLabel.Size = new System.Drawing.Size(100, 22);
            this.SingleWordLabel.Text = "一口气";
            // 
            // SingleWordComboBox
            // 
            this.SingleWordComboBox.Location = new System.Drawing.Point(352, 18);
            this.SingleWordComboBox.Name = "SingleWordComboBox";
            this.SingleWordComboBox.Size = new System.Drawing.Size(120, 22);
            this.SingleWordComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.SingleWordComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("不限", "0"), new Telerik.WinControls.UI.RadComboBoxItem("是", "1"), new Telerik.WinControls.UI.RadComboBoxItem("否", "2") });
            // 
            // CfLabel
            // 
            this.CfLabel.Location = new System.Drawing.Point(480, 18);
            this.CfLabel.Name = "CfLabel";
            this.CfLabel.Size = new System.Drawing.Size(100, 22);
            this.CfLabel.Text = "重复";
            // 
            // CfComboBox
            // 
            this.CfComboBox.Location = new System.Drawing.Point(588, 18);
            this.CfComboBox.Name = "CfComboBox";
            this.CfComboBox.Size = new System.Drawing.Size(120, 22);
            this.CfComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.CfComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("不限", "0"), new Telerik.WinControls.UI.RadComboBoxItem("是", "1"), new Telerik.WinControls.UI.RadComboBoxItem("否", "2") });
            // 
            // skbCK
            // 
            this.skbCK.Location = new System.Drawing.Point(716, 18);
            this.skbCK.Name = "skbCK";
            this.skbCK.Size = new System.Drawing.Size(110, 26);
            this.skbCK.Text = "筛选";
            this.skbCK.Click += new System.EventHandler(this.skbCK_Click);
            // 
            // AttributeCheckGrid
            // 
            this.AttributeCheckGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AttributeCheckGrid.Name = "AttributeCheckGrid";
            gridViewTextBoxColumn43.HeaderText = "序号";
            gridViewTextBoxColumn43.UniqueName = "column1";
            gridViewTextBoxColumn43.Width = 50;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn43);
            gridViewImageColumn44.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn44.HeaderText = "图片";
            gridViewImageColumn44.UniqueName = "column2";
            gridViewImageColumn44.Width = 80;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn44);
            gridViewTextBoxColumn45.HeaderText = "宝贝标题";
            gridViewTextBoxColumn45.UniqueName = "column3";
            gridViewTextBoxColumn45.Width = 280;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn45);
            gridViewTextBoxColumn46.HeaderText = "橱窗推荐";
            gridViewTextBoxColumn46.UniqueName = "column4";
            gridViewTextBoxColumn46.Width = 70;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn46);
            gridViewTextBoxColumn47.HeaderText = "缺少属性";
            gridViewTextBoxColumn47.UniqueName = "column5";
            gridViewTextBoxColumn47.Width = 160;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn47);
            gridViewTextBoxColumn48.HeaderText = "有效期";
            gridViewTextBoxColumn48.UniqueName = "column6";
            gridViewTextBoxColumn48.Width = 60;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn48);
            gridViewTextBoxColumn49.HeaderText = "剩余时间";
            gridViewTextBoxColumn49.UniqueName = "column7";
            gridViewTextBoxColumn49.Width = 110;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn49);
            gridViewTextBoxColumn50.HeaderText = "宝贝ID";
            gridViewTextBoxColumn50.UniqueName = "column8";
            gridViewTextBoxColumn50.Width = 100;
            this.AttributeCheckGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn50);
            // 
            // radGroupBox7
            // 
            this.radGroupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Size = new System.Drawing.Size(800, 52);
            this.radGroupBox7.Text = "筛选条件";
            this.radGroupBox7.Controls.Add(this.AttributeOptionLabel1);
            this.radGroupBox7.Controls.Add(this.ListingStatusComboBox);
            this.radGroupBox7.Controls.Add(this.AttributeOptionLabel2);
            this.radGroupBox7.Controls.Add(this.PositionComboBox);
            this.radGroupBox7.Controls.Add(this.AttributeOptionLabel3);
            this.radGroupBox7.Controls.Add(this.ValidityComboBox);
            this.radGroupBox7.Controls.Add(this.skbCKSX);
            // 
            // AttributeOptionLabel1
            // 
            this.AttributeOptionLabel1.Location = new System.Drawing.Point(8, 18);
            this.AttributeOptionLabel1.Name = "AttributeOptionLabel1";
            this.AttributeOptionLabel1.Size = new System.Drawing.Size(100, 22);
            this.AttributeOptionLabel1.Text = "橱窗推荐";
            // 
            // ListingStatusComboBox
            // 
            this.ListingStatusComboBox.Location = new System.Drawing.Point(116, 18);
            this.ListingStatusComboBox.Name = "ListingStatusComboBox";
            this.ListingStatusComboBox.Size = new System.Drawing.Size(120, 22);
            this.ListingStatusComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ListingStatusComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("不限", "0"), new Telerik.WinControls.UI.RadComboBoxItem("是", "1"), new Telerik.WinControls.UI.RadComboBoxItem("否", "2") });
            // 
            // AttributeOptionLabel2
            // 
            this.AttributeOptionLabel2.Location = new System.Drawing.Point(244, 18);
            this.AttributeOptionLabel2.Name = "AttributeOptionLabel2";
            this.AttributeOptionLabel2.Size = new System.Drawing.Size(100, 22);
            this.AttributeOptionLabel2.Text = "属性完整";
            // 
            // PositionComboBox
            // 
            this.PositionComboBox.Location = new System.Drawing.Point(352, 18);
            this.PositionComboBox.Name = "PositionComboBox";
            this.PositionComboBox.Size = new System.Drawing.Size(120, 22);
            this.PositionComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.PositionComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("不限", "0"), new Telerik.WinControls.UI.RadComboBoxItem("是", "1"), new Telerik.WinControls.UI.RadComboBoxItem("否", "2") });
            // 
            // AttributeOptionLabel3
            // 
            this.AttributeOptionLabel3.Location = new System.Drawing.Point(480, 18);
            this.AttributeOptionLabel3.Name = "AttributeOptionLabel3";
            this.AttributeOptionLabel3.Size = new System.Drawing.Size(100, 22);
            this.AttributeOptionLabel3.Text = "有效期";
            // 
            // ValidityComboBox
            // 
            this.ValidityComboBox.Location = new System.Drawing.Point(588, 18);
            this.ValidityComboBox.Name = "ValidityComboBox";
            this.ValidityComboBox.Size = new System.Drawing.Size(120, 22);
            this.ValidityComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ValidityComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("不限", "0"), new Telerik.WinControls.UI.RadComboBoxItem("7", "1"), new Telerik.WinControls.UI.RadComboBoxItem("14", "2") });
            // 
            // skbCKSX
            // 
            this.skbCKSX.Location = new System.Drawing.Point(716, 18);
            this.skbCKSX.Name = "skbCKSX";
            this.skbCKSX.Size = new System.Drawing.Size(110, 26);
            this.skbCKSX.Text = "筛选";
            this.skbCKSX.Click += new System.EventHandler(this.skbCKSX_Click);
            // 
            // dgv_ling
            // 
            this.dgv_ling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_ling.Name = "dgv_ling";
            gridViewTextBoxColumn51.HeaderText = "序号";
            gridViewTextBoxColumn51.UniqueName = "column1";
            gridViewTextBoxColumn51.Width = 50;
            this.dgv_ling.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn51);
            gridViewImageColumn52.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn52.HeaderText = "图片";
            gridViewImageColumn52.UniqueName = "column2";
            gridViewImageColumn52.Width = 80;
            this.dgv_ling.MasterGridViewTemplate.Columns.Add(gridViewImageColumn52);
            gridViewTextBoxColumn53.HeaderText = "宝贝ID";
            gridViewTextBoxColumn53.UniqueName = "column3";
            gridViewTextBoxColumn53.Width = 100;
            this.dgv_ling.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn53);
            gridViewTextBoxColumn54.HeaderText = "宝贝标题";
            gridViewTextBoxColumn54.UniqueName = "column4";
            gridViewTextBoxColumn54.Width = 300;
            this.dgv_ling.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn54);
            gridViewTextBoxColumn55.HeaderText = "链接";
            gridViewTextBoxColumn55.UniqueName = "column5";
            gridViewTextBoxColumn55.Width = 200;
            this.dgv_ling.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn55);
            this.dgv_ling.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_ling_CellDoubleClick);
            // 
            // RealtimeGrid
            // 
            this.RealtimeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RealtimeGrid.Name = "RealtimeGrid";
            gridViewTextBoxColumn56.HeaderText = "序号";
            gridViewTextBoxColumn56.UniqueName = "column1";
            gridViewTextBoxColumn56.Width = 50;
            this.RealtimeGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn56);
            gridViewImageColumn57.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn57.HeaderText = "图片";
            gridViewImageColumn57.UniqueName = "column2";
            gridViewImageColumn57.Width = 80;
            this.RealtimeGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn57);
            gridViewTextBoxColumn58.HeaderText = "宝贝ID";
            gridViewTextBoxColumn58.UniqueName = "column3";
            gridViewTextBoxColumn58.Width = 100;
            this.RealtimeGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn58);
            gridViewTextBoxColumn59.HeaderText = "宝贝标题";
            gridViewTextBoxColumn59.UniqueName = "column4";
            gridViewTextBoxColumn59.Width = 300;
            this.RealtimeGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn59);
            // 
            // GroupedItemGrid
            // 
            this.GroupedItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupedItemGrid.Name = "GroupedItemGrid";
            gridViewTextBoxColumn60.HeaderText = "分组";
            gridViewTextBoxColumn60.UniqueName = "column1";
            gridViewTextBoxColumn60.Width = 70;
            this.GroupedItemGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn60);
            gridViewImageColumn61.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn61.HeaderText = "图片";
            gridViewImageColumn61.UniqueName = "column2";
            gridViewImageColumn61.Width = 80;
            this.GroupedItemGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn61);
            gridViewTextBoxColumn62.HeaderText = "宝贝标题";
            gridViewTextBoxColumn62.UniqueName = "column3";
            gridViewTextBoxColumn62.Width = 280;
            this.GroupedItemGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn62);
            gridViewTextBoxColumn63.HeaderText = "销量";
            gridViewTextBoxColumn63.UniqueName = "column4";
            gridViewTextBoxColumn63.Width = 60;
            this.GroupedItemGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn63);
            gridViewTextBoxColumn64.HeaderText = "剩余时间";
            gridViewTextBoxColumn64.UniqueName = "column5";
            gridViewTextBoxColumn64.Width = 110;
            this.GroupedItemGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn64);
            gridViewTextBoxColumn65.HeaderText = "宝贝ID";
            gridViewTextBoxColumn65.UniqueName = "column6";
            gridViewTextBoxColumn65.Width = 100;
            this.GroupedItemGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn65);
            // 
            // radGroupBox8
            // 
            this.radGroupBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox8.Name = "radGroupBox8";
            this.radGroupBox8.Size = new System.Drawing.Size(800, 52);
            this.radGroupBox8.Text = "内部竞争条件";
            this.radGroupBox8.Controls.Add(this.GroupLabel1);
            this.radGroupBox8.Controls.Add(this.txtSJ);
            this.radGroupBox8.Controls.Add(this.GroupLabel2);
            this.radGroupBox8.Controls.Add(this.GroupLabel3);
            this.radGroupBox8.Controls.Add(this.txtXL);
            this.radGroupBox8.Controls.Add(this.GroupLabel4);
            this.radGroupBox8.Controls.Add(this.skbFX);
            this.radGroupBox8.Controls.Add(this.radButton3);
            // 
            // GroupLabel1
            // 
            this.GroupLabel1.Location = new System.Drawing.Point(8, 18);
            this.GroupLabel1.Name = "GroupLabel1";
            this.GroupLabel1.Size = new System.Drawing.Size(100, 22);
            this.GroupLabel1.Text = "上架时间间隔小于";
            // 
            // txtSJ
            // 
            this.txtSJ.Location = new System.Drawing.Point(116, 18);
            this.txtSJ.Name = "txtSJ";
            this.txtSJ.Size = new System.Drawing.Size(90, 22);
            this.txtSJ.Text = "60";
            // 
            // GroupLabel2
            // 
            this.GroupLabel2.Location = new System.Drawing.Point(214, 18);
            this.GroupLabel2.Name = "GroupLabel2";
            this.GroupLabel2.Size = new System.Drawing.Size(100, 22);
            this.GroupLabel2.Text = "分钟";
            // 
            // GroupLabel3
            // 
            this.GroupLabel3.Location = new System.Drawing.Point(322, 18);
            this.GroupLabel3.Name = "GroupLabel3";
            this.GroupLabel3.Size = new System.Drawing.Size(100, 22);
            this.GroupLabel3.Text = "销量差小于";
            // 
            // txtXL
            // 
            this.txtXL.Location = new System.Drawing.Point(430, 18);
            this.txtXL.Name = "txtXL";
            this.txtXL.Size = new System.Drawing.Size(90, 22);
            this.txtXL.Text = "10";
            // 
            // GroupLabel4
            // 
            this.GroupLabel4.Location = new System.Drawing.Point(528, 18);
            this.GroupLabel4.Name = "GroupLabel4";
            this.GroupLabel4.Size = new System.Drawing.Size(100, 22);
            this.GroupLabel4.Text = "件";
            // 
            // skbFX
            // 
            this.skbFX.Location = new System.Drawing.Point(636, 18);
            this.skbFX.Name = "skbFX";
            this.skbFX.Size = new System.Drawing.Size(110, 26);
            this.skbFX.Text = "分析";
            this.skbFX.Click += new System.EventHandler(this.skbFX_Click);
            // 
            // radButton3
            // 
            this.radButton3.Location = new System.Drawing.Point(754, 18);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(110, 26);
            this.radButton3.Text = "分组显示";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // splitOptimize
            // 
            this.splitOptimize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOptimize.Name = "splitOptimize";
            this.splitOptimize.SplitterDistance = 600;
            this.splitOptimize.Panel1.Controls.Add(this.BsGrid);
            this.splitOptimize.Panel1.Controls.Add(this.radGroupBox3);
            this.splitOptimize.Panel2.Controls.Add(this.dgvArgus);
            this.splitOptimize.Panel2.Controls.Add(this.radGroupBox4);
            // 
            // BsGrid
            // 
            this.BsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BsGrid.Name = "BsGrid";
            gridViewTextBoxColumn66.HeaderText = "序号";
            gridViewTextBoxColumn66.UniqueName = "column1";
            gridViewTextBoxColumn66.Width = 60;
            this.BsGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn66);
            gridViewImageColumn67.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn67.HeaderText = "图片";
            gridViewImageColumn67.UniqueName = "column2";
            gridViewImageColumn67.Width = 80;
            this.BsGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn67);
            gridViewTextBoxColumn68.HeaderText = "宝贝ID";
            gridViewTextBoxColumn68.UniqueName = "column3";
            gridViewTextBoxColumn68.Width = 100;
            this.BsGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn68);
            gridViewTextBoxColumn69.HeaderText = "宝贝标题";
            gridViewTextBoxColumn69.UniqueName = "column4";
            gridViewTextBoxColumn69.Width = 280;
            this.BsGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn69);
            gridViewTextBoxColumn70.HeaderText = "缺少属性";
            gridViewTextBoxColumn70.UniqueName = "column5";
            gridViewTextBoxColumn70.Width = 140;
            this.BsGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn70);
            gridViewCommandColumn71.HeaderText = "操作";
            gridViewCommandColumn71.UniqueName = "column6";
            gridViewCommandColumn71.Width = 70;
            this.BsGrid.MasterGridViewTemplate.Columns.Add(gridViewCommandColumn71);
            this.BsGrid.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.dgv_BS_CommandCellClick);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(800, 52);
            this.radGroupBox3.Text = "优化类型";
            this.radGroupBox3.Controls.Add(this.optimizeTypeCombo);
            this.radGroupBox3.Controls.Add(this.skbtnHQ);
            // 
            // optimizeTypeCombo
            // 
            this.optimizeTypeCombo.Location = new System.Drawing.Point(8, 18);
            this.optimizeTypeCombo.Name = "optimizeTypeCombo";
            this.optimizeTypeCombo.Size = new System.Drawing.Size(180, 22);
            this.optimizeTypeCombo.SelectedIndexChanged += new System.EventHandler(this.cmbYHLX_SelectedIndexChanged);
            this.optimizeTypeCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.optimizeTypeCombo.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("标题长度不足60字节", "0"), new Telerik.WinControls.UI.RadComboBoxItem("标题含一口气单字", "1"), new Telerik.WinControls.UI.RadComboBoxItem("标题相同的宝贝", "2"), new Telerik.WinControls.UI.RadComboBoxItem("属性不全的宝贝", "3"), new Telerik.WinControls.UI.RadComboBoxItem("滞销宝贝", "4"), new Telerik.WinControls.UI.RadComboBoxItem("零销量宝贝", "5"), new Telerik.WinControls.UI.RadComboBoxItem("所有宝贝", "6") });
            // 
            // skbtnHQ
            // 
            this.skbtnHQ.Location = new System.Drawing.Point(196, 18);
            this.skbtnHQ.Name = "skbtnHQ";
            this.skbtnHQ.Size = new System.Drawing.Size(110, 26);
            this.skbtnHQ.Text = "获取宝贝";
            this.skbtnHQ.Click += new System.EventHandler(this.skbtnHQ_Click);
            // 
            // dgvArgus
            // 
            this.dgvArgus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvArgus.Name = "dgvArgus";
            gridViewTextBoxColumn72.HeaderText = "属性名";
            gridViewTextBoxColumn72.UniqueName = "column1";
            gridViewTextBoxColumn72.Width = 120;
            this.dgvArgus.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn72);
            gridViewTextBoxColumn73.HeaderText = "属性值";
            gridViewTextBoxColumn73.UniqueName = "column2";
            gridViewTextBoxColumn73.Width = 200;
            this.dgvArgus.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn73);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(800, 120);
            this.radGroupBox4.Text = "修改标题";
            this.radGroupBox4.Controls.Add(this.label49);
            this.radGroupBox4.Controls.Add(this.txtBBid);
            this.radGroupBox4.Controls.Add(this.label50);
            this.radGroupBox4.Controls.Add(this.txtName);
            this.radGroupBox4.Controls.Add(this.TitleLengthLabel);
            this.radGroupBox4.Controls.Add(this.skbtnOk);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 23);
            this.label49.AutoSize = true;
            this.label49.Name = "label49";
            this.label49.Text = "宝贝ID";
            // 
            // txtBBid
            // 
            this.txtBBid.Location = new System.Drawing.Point(70, 18);
            this.txtBBid.Name = "txtBBid";
            this.txtBBid.Size = new System.Drawing.Size(120, 21);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 55);
            this.label50.AutoSize = true;
            this.label50.Name = "label50";
            this.label50.Text = "宝贝标题";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(70, 50);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 21);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // TitleLengthLabel
            // 
            this.TitleLengthLabel.Location = new System.Drawing.Point(378, 55);
            this.TitleLengthLabel.AutoSize = true;
            this.TitleLengthLabel.Name = "TitleLengthLabel";
            this.TitleLengthLabel.Text = "0/60";
            // 
            // skbtnOk
            // 
            this.skbtnOk.Location = new System.Drawing.Point(8, 82);
            this.skbtnOk.Name = "skbtnOk";
            this.skbtnOk.Size = new System.Drawing.Size(110, 26);
            this.skbtnOk.Text = "同步到后台";
            this.skbtnOk.Click += new System.EventHandler(this.skbtnOk_Click);
            // 
            // radTabStrip2
            // 
            this.radTabStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip2.Name = "radTabStrip2";
            this.radTabStrip2.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage37, this.tabPage38, this.tabPage40 });
            this.radTabStrip2.TabSelected += this.UnusedTabSelected;
            // 
            // tabPage37
            // 
            this.tabPage37.Name = "tabPage37";
            this.tabPage37.Text = "宝贝详细分析";
            this.tabPage37.ContentPanel.Controls.Add(this.radTabStrip8);
            this.tabPage37.ContentPanel.Controls.Add(this.pnlDetail);
            // 
            // tabPage38
            // 
            this.tabPage38.Name = "tabPage38";
            this.tabPage38.Text = "市场动态";
            this.tabPage38.ContentPanel.Controls.Add(this.tlpMonitors);
            // 
            // tabPage40
            // 
            this.tabPage40.ContentPanel.Controls.Add(this.DownTimeGroupBox);
            this.tabPage40.ContentPanel.Controls.Add(this.SalesSearchGroupBox);
            this.tabPage40.Text = "下架时间/销量";
            this.tabPage40.Name = "tabPage40";
            // 
            // radTabStrip8
            // 
            this.radTabStrip8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip8.Name = "radTabStrip8";
            this.radTabStrip8.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage39 });
            // 
            // tabPage39
            // 
            this.tabPage39.Name = "tabPage39";
            this.tabPage39.Text = "宝贝";
            this.tabPage39.ContentPanel.Controls.Add(this.tc_dgv_content);
            // 
            // tc_dgv_content
            // 
            this.tc_dgv_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_dgv_content.Name = "tc_dgv_content";
            gridViewTextBoxColumn74.HeaderText = "序号";
            gridViewTextBoxColumn74.UniqueName = "column1";
            gridViewTextBoxColumn74.Width = 50;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn74);
            gridViewTextBoxColumn75.HeaderText = "标题";
            gridViewTextBoxColumn75.UniqueName = "column2";
            gridViewTextBoxColumn75.Width = 220;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn75);
            gridViewTextBoxColumn76.HeaderText = "月销量";
            gridViewTextBoxColumn76.UniqueName = "column3";
            gridViewTextBoxColumn76.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn76);
            gridViewTextBoxColumn77.HeaderText = "下架时间";
            gridViewTextBoxColumn77.UniqueName = "column4";
            gridViewTextBoxColumn77.Width = 110;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn77);
            gridViewTextBoxColumn78.HeaderText = "旺旺名称";
            gridViewTextBoxColumn78.UniqueName = "column5";
            gridViewTextBoxColumn78.Width = 100;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn78);
            gridViewTextBoxColumn79.HeaderText = "浏览量";
            gridViewTextBoxColumn79.UniqueName = "column6";
            gridViewTextBoxColumn79.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn79);
            gridViewTextBoxColumn80.HeaderText = "收藏量";
            gridViewTextBoxColumn80.UniqueName = "column7";
            gridViewTextBoxColumn80.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn80);
            gridViewTextBoxColumn81.HeaderText = "转化率";
            gridViewTextBoxColumn81.UniqueName = "column8";
            gridViewTextBoxColumn81.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn81);
            gridViewTextBoxColumn82.HeaderText = "价格";
            gridViewTextBoxColumn82.UniqueName = "column9";
            gridViewTextBoxColumn82.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn82);
            gridViewTextBoxColumn83.HeaderText = "信誉";
            gridViewTextBoxColumn83.UniqueName = "column10";
            gridViewTextBoxColumn83.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn83);
            gridViewTextBoxColumn84.HeaderText = "好评率";
            gridViewTextBoxColumn84.UniqueName = "column11";
            gridViewTextBoxColumn84.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn84);
            gridViewTextBoxColumn85.HeaderText = "动态评分";
            gridViewTextBoxColumn85.UniqueName = "column12";
            gridViewTextBoxColumn85.Width = 70;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn85);
            gridViewTextBoxColumn86.HeaderText = "店铺类型";
            gridViewTextBoxColumn86.UniqueName = "column13";
            gridViewTextBoxColumn86.Width = 60;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn86);
            gridViewTextBoxColumn87.HeaderText = "类目";
            gridViewTextBoxColumn87.UniqueName = "column14";
            gridViewTextBoxColumn87.Width = 100;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn87);
            gridViewTextBoxColumn88.HeaderText = "邮费";
            gridViewTextBoxColumn88.UniqueName = "column15";
            gridViewTextBoxColumn88.Width = 50;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn88);
            gridViewTextBoxColumn89.HeaderText = "所在地";
            gridViewTextBoxColumn89.UniqueName = "column16";
            gridViewTextBoxColumn89.Width = 70;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn89);
            gridViewTextBoxColumn90.HeaderText = "链接";
            gridViewTextBoxColumn90.UniqueName = "column17";
            gridViewTextBoxColumn90.Width = 150;
            this.tc_dgv_content.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn90);
            this.tc_dgv_content.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.tc_dgv_content_CellDoubleClick);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(800, 40);
            this.pnlDetail.Controls.Add(this.label22);
            this.pnlDetail.Controls.Add(this.tc_txt_Goodsdetail);
            this.pnlDetail.Controls.Add(this.tc_cb_goodstype);
            this.pnlDetail.Controls.Add(this.tc_cb_Goodspage);
            this.pnlDetail.Controls.Add(this.tc_txt_Goodsdpage);
            this.pnlDetail.Controls.Add(this.label23);
            this.pnlDetail.Controls.Add(this.tc_btn_detail);
            this.pnlDetail.Controls.Add(this.radButton4);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 13);
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.Text = "关键词";
            // 
            // tc_txt_Goodsdetail
            // 
            this.tc_txt_Goodsdetail.Location = new System.Drawing.Point(57, 8);
            this.tc_txt_Goodsdetail.Name = "tc_txt_Goodsdetail";
            this.tc_txt_Goodsdetail.Size = new System.Drawing.Size(160, 22);
            // 
            // tc_cb_goodstype
            // 
            this.tc_cb_goodstype.Location = new System.Drawing.Point(225, 8);
            this.tc_cb_goodstype.Name = "tc_cb_goodstype";
            this.tc_cb_goodstype.Size = new System.Drawing.Size(80, 22);
            this.tc_cb_goodstype.SelectedIndexChanged += new System.EventHandler(this.tc_cb_goodstype_SelectedIndexChanged);
            this.tc_cb_goodstype.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.tc_cb_goodstype.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("默认", "0"), new Telerik.WinControls.UI.RadComboBoxItem("人气", "1"), new Telerik.WinControls.UI.RadComboBoxItem("天猫", "2") });
            // 
            // tc_cb_Goodspage
            // 
            this.tc_cb_Goodspage.Location = new System.Drawing.Point(313, 8);
            this.tc_cb_Goodspage.Name = "tc_cb_Goodspage";
            this.tc_cb_Goodspage.Size = new System.Drawing.Size(60, 22);
            this.tc_cb_Goodspage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.tc_cb_Goodspage.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("第", "0"), new Telerik.WinControls.UI.RadComboBoxItem("前", "1") });
            // 
            // tc_txt_Goodsdpage
            // 
            this.tc_txt_Goodsdpage.Location = new System.Drawing.Point(381, 8);
            this.tc_txt_Goodsdpage.Name = "tc_txt_Goodsdpage";
            this.tc_txt_Goodsdpage.Size = new System.Drawing.Size(50, 22);
            this.tc_txt_Goodsdpage.Text = "1";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(439, 13);
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.Text = "页";
            // 
            // tc_btn_detail
            // 
            this.tc_btn_detail.Location = new System.Drawing.Point(479, 8);
            this.tc_btn_detail.Name = "tc_btn_detail";
            this.tc_btn_detail.Size = new System.Drawing.Size(110, 26);
            this.tc_btn_detail.Text = "开始分析";
            this.tc_btn_detail.Click += new System.EventHandler(this.tc_btn_detail_Click);
            // 
            // radButton4
            // 
            this.radButton4.Location = new System.Drawing.Point(597, 8);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(110, 26);
            this.radButton4.Text = "导出数据";
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // tlpMonitors
            // 
            this.tlpMonitors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMonitors.Name = "tlpMonitors";
            this.tlpMonitors.ColumnCount = 4;
            this.tlpMonitors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMonitors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMonitors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMonitors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMonitors.RowCount = 1;
            this.tlpMonitors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMonitors.Controls.Add(this.RankGroupBox1, 0, 0);
            this.tlpMonitors.Controls.Add(this.RankGroupBox2, 1, 0);
            this.tlpMonitors.Controls.Add(this.RankGroupBox3, 2, 0);
            this.tlpMonitors.Controls.Add(this.LeimuChangeGroupBox, 3, 0);
            // 
            // RankGroupBox1
            // 
            this.RankGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RankGroupBox1.Name = "RankGroupBox1";
            this.RankGroupBox1.Text = "默认搜索";
            this.RankGroupBox1.Controls.Add(this.RankGrid1);
            this.RankGroupBox1.Controls.Add(this.groupBox8);
            // 
            // RankGrid1
            // 
            this.RankGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RankGrid1.Name = "RankGrid1";
            gridViewTextBoxColumn91.HeaderText = "变化时间";
            gridViewTextBoxColumn91.UniqueName = "column1";
            gridViewTextBoxColumn91.Width = 110;
            this.RankGrid1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn91);
            gridViewTextBoxColumn92.HeaderText = "间隔(秒)";
            gridViewTextBoxColumn92.UniqueName = "column2";
            gridViewTextBoxColumn92.Width = 70;
            this.RankGrid1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn92);
            // 
            // groupBox8
            // 
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(800, 90);
            this.groupBox8.Text = "";
            this.groupBox8.Controls.Add(this.MorenChangeLabel);
            this.groupBox8.Controls.Add(this.tc_txt_change_moren);
            this.groupBox8.Controls.Add(this.tc_btnChangemoren);
            // 
            // MorenChangeLabel
            // 
            this.MorenChangeLabel.Location = new System.Drawing.Point(8, 18);
            this.MorenChangeLabel.Name = "MorenChangeLabel";
            this.MorenChangeLabel.Size = new System.Drawing.Size(100, 22);
            this.MorenChangeLabel.Text = "关键词";
            // 
            // tc_txt_change_moren
            // 
            this.tc_txt_change_moren.Location = new System.Drawing.Point(116, 18);
            this.tc_txt_change_moren.Name = "tc_txt_change_moren";
            this.tc_txt_change_moren.Size = new System.Drawing.Size(150, 22);
            // 
            // tc_btnChangemoren
            // 
            this.tc_btnChangemoren.Location = new System.Drawing.Point(8, 50);
            this.tc_btnChangemoren.Name = "tc_btnChangemoren";
            this.tc_btnChangemoren.Size = new System.Drawing.Size(110, 26);
            this.tc_btnChangemoren.Text = "开始";
            this.tc_btnChangemoren.Click += new System.EventHandler(this.tc_btnChangemoren_Click);
            // 
            // RankGroupBox2
            // 
            this.RankGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RankGroupBox2.Name = "RankGroupBox2";
            this.RankGroupBox2.Text = "人气搜索";
            this.RankGroupBox2.Controls.Add(this.RankGrid2);
            this.RankGroupBox2.Controls.Add(this.groupBox7);
            // 
            // RankGrid2
            // 
            this.RankGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RankGrid2.Name = "RankGrid2";
            gridViewTextBoxColumn93.HeaderText = "变化时间";
            gridViewTextBoxColumn93.UniqueName = "column1";
            gridViewTextBoxColumn93.Width = 110;
            this.RankGrid2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn93);
            gridViewTextBoxColumn94.HeaderText = "间隔(秒)";
            gridViewTextBoxColumn94.UniqueName = "column2";
            gridViewTextBoxColumn94.Width = 70;
            this.RankGrid2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn94);
            // 
            // groupBox7
            // 
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(800, 90);
            this.groupBox7.Text = "";
            this.groupBox7.Controls.Add(this.RenqiChangeLabel);
            this.groupBox7.Controls.Add(this.tc_txt_change_renqi);
            this.groupBox7.Controls.Add(this.tc_btnChangeRenqi);
            // 
            // RenqiChangeLabel
            // 
            this.RenqiChangeLabel.Location = new System.Drawing.Point(8, 18);
            this.RenqiChangeLabel.Name = "RenqiChangeLabel";
            this.RenqiChangeLabel.Size = new System.Drawing.Size(100, 22);
            this.RenqiChangeLabel.Text = "关键词";
            // 
            // tc_txt_change_renqi
            // 
            this.tc_txt_change_renqi.Location = new System.Drawing.Point(116, 18);
            this.tc_txt_change_renqi.Name = "tc_txt_change_renqi";
            this.tc_txt_change_renqi.Size = new System.Drawing.Size(150, 22);
            // 
            // tc_btnChangeRenqi
            // 
            this.tc_btnChangeRenqi.Location = new System.Drawing.Point(8, 50);
            this.tc_btnChangeRenqi.Name = "tc_btnChangeRenqi";
            this.tc_btnChangeRenqi.Size = new System.Drawing.Size(110, 26);
            this.tc_btnChangeRenqi.Text = "开始";
            this.tc_btnChangeRenqi.Click += new System.EventHandler(this.tc_btnChangeRenqi_Click);
            // 
            // RankGroupBox3
            // 
            this.RankGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RankGroupBox3.Name = "RankGroupBox3";
            this.RankGroupBox3.Text = "天猫搜索";
            this.RankGroupBox3.Controls.Add(this.RankGrid3);
            this.RankGroupBox3.Controls.Add(this.groupBox9);
            // 
            // RankGrid3
            // 
            this.RankGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RankGrid3.Name = "RankGrid3";
            gridViewTextBoxColumn95.HeaderText = "变化时间";
            gridViewTextBoxColumn95.UniqueName = "column1";
            gridViewTextBoxColumn95.Width = 110;
            this.RankGrid3.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn95);
            gridViewTextBoxColumn96.HeaderText = "间隔(秒)";
            gridViewTextBoxColumn96.UniqueName = "column2";
            gridViewTextBoxColumn96.Width = 70;
            this.RankGrid3.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn96);
            // 
            // groupBox9
            // 
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(800, 90);
            this.groupBox9.Text = "";
            this.groupBox9.Controls.Add(this.TianmaoChangeLabel);
            this.groupBox9.Controls.Add(this.tc_txt_change_tianmao);
            this.groupBox9.Controls.Add(this.tc_btnChangeTianmao);
            // 
            // TianmaoChangeLabel
            // 
            this.TianmaoChangeLabel.Location = new System.Drawing.Point(8, 18);
            this.TianmaoChangeLabel.Name = "TianmaoChangeLabel";
            this.TianmaoChangeLabel.Size = new System.Drawing.Size(100, 22);
            this.TianmaoChangeLabel.Text = "关键词";
            // 
            // tc_txt_change_tianmao
            // 
            this.tc_txt_change_tianmao.Location = new System.Drawing.Point(116, 18);
            this.tc_txt_change_tianmao.Name = "tc_txt_change_tianmao";
            this.tc_txt_change_tianmao.Size = new System.Drawing.Size(150, 22);
            // 
            // tc_btnChangeTianmao
            // 
            this.tc_btnChangeTianmao.Location = new System.Drawing.Point(8, 50);
            this.tc_btnChangeTianmao.Name = "tc_btnChangeTianmao";
            this.tc_btnChangeTianmao.Size = new System.Drawing.Size(110, 26);
            this.tc_btnChangeTianmao.Text = "开始";
            this.tc_btnChangeTianmao.Click += new System.EventHandler(this.tc_btnChangeTianmao_Click);
            // 
            // LeimuChangeGroupBox
            // 
            this.LeimuChangeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeimuChangeGroupBox.Name = "LeimuChangeGroupBox";
            this.LeimuChangeGroupBox.Text = "类目页";
            this.LeimuChangeGroupBox.Controls.Add(this.RankGrid4);
            this.LeimuChangeGroupBox.Controls.Add(this.RankGroupBox4);
            // 
            // RankGrid4
            // 
            this.RankGrid4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RankGrid4.Name = "RankGrid4";
            gridViewTextBoxColumn97.HeaderText = "变化时间";
            gridViewTextBoxColumn97.UniqueName = "column1";
            gridViewTextBoxColumn97.Width = 110;
            this.RankGrid4.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn97);
            gridViewTextBoxColumn98.HeaderText = "间隔(秒)";
            gridViewTextBoxColumn98.UniqueName = "column2";
            gridViewTextBoxColumn98.Width = 70;
            this.RankGrid4.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn98);
            // 
            // RankGroupBox4
            // 
            this.RankGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.RankGroupBox4.Name = "RankGroupBox4";
            this.RankGroupBox4.Size = new System.Drawing.Size(800, 90);
            this.RankGroupBox4.Text = "";
            this.RankGroupBox4.Controls.Add(this.LeimuChangeLabel);
            this.RankGroupBox4.Controls.Add(this.tc_txt_change_leimu);
            this.RankGroupBox4.Controls.Add(this.tc_btnChangeLeimu);
            // 
            // LeimuChangeLabel
            // 
            this.LeimuChangeLabel.Location = new System.Drawing.Point(8, 18);
            this.LeimuChangeLabel.Name = "LeimuChangeLabel";
            this.LeimuChangeLabel.Size = new System.Drawing.Size(100, 22);
            this.LeimuChangeLabel.Text = "类目URL";
            // 
            // tc_txt_change_leimu
            // 
            this.tc_txt_change_leimu.Location = new System.Drawing.Point(116, 18);
            this.tc_txt_change_leimu.Name = "tc_txt_change_leimu";
            this.tc_txt_change_leimu.Size = new System.Drawing.Size(150, 22);
            // 
            // tc_btnChangeLeimu
            // 
            this.tc_btnChangeLeimu.Location = new System.Drawing.Point(8, 50);
            this.tc_btnChangeLeimu.Name = "tc_btnChangeLeimu";
            this.tc_btnChangeLeimu.Size = new System.Drawing.Size(110, 26);
            this.tc_btnChangeLeimu.Text = "开始";
            this.tc_btnChangeLeimu.Click += new System.EventHandler(this.tc_btnChangeLeimu_Click);
            // 
            // SalesSearchGroupBox
            // 
            this.SalesSearchGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.SalesSearchGroupBox.Name = "SalesSearchGroupBox";
            this.SalesSearchGroupBox.Size = new System.Drawing.Size(800, 52);
            this.SalesSearchGroupBox.Text = "下架时间与最低销量";
            this.SalesSearchGroupBox.Controls.Add(this.SalesKeywordLabel);
            this.SalesSearchGroupBox.Controls.Add(this.tc_txt_xiaolianggjc);
            this.SalesSearchGroupBox.Controls.Add(this.tc_cb_zuidixiaoliang);
            this.SalesSearchGroupBox.Controls.Add(this.tc_cb_pages);
            this.SalesSearchGroupBox.Controls.Add(this.textBox2);
            this.SalesSearchGroupBox.Controls.Add(this.SearchToggleButton);
            // 
            // SalesKeywordLabel
            // 
            this.SalesKeywordLabel.Location = new System.Drawing.Point(8, 18);
            this.SalesKeywordLabel.Name = "SalesKeywordLabel";
            this.SalesKeywordLabel.Size = new System.Drawing.Size(100, 22);
            this.SalesKeywordLabel.Text = "关键词";
            // 
            // tc_txt_xiaolianggjc
            // 
            this.tc_txt_xiaolianggjc.Location = new System.Drawing.Point(116, 18);
            this.tc_txt_xiaolianggjc.Name = "tc_txt_xiaolianggjc";
            this.tc_txt_xiaolianggjc.Size = new System.Drawing.Size(150, 22);
            // 
            // tc_cb_zuidixiaoliang
            // 
            this.tc_cb_zuidixiaoliang.Location = new System.Drawing.Point(274, 18);
            this.tc_cb_zuidixiaoliang.Name = "tc_cb_zuidixiaoliang";
            this.tc_cb_zuidixiaoliang.Size = new System.Drawing.Size(80, 22);
            this.tc_cb_zuidixiaoliang.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.tc_cb_zuidixiaoliang.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("默认", "0"), new Telerik.WinControls.UI.RadComboBoxItem("人气", "1"), new Telerik.WinControls.UI.RadComboBoxItem("天猫", "2") });
            // 
            // tc_cb_pages
            // 
            this.tc_cb_pages.Location = new System.Drawing.Point(362, 18);
            this.tc_cb_pages.Name = "tc_cb_pages";
            this.tc_cb_pages.Size = new System.Drawing.Size(60, 22);
            this.tc_cb_pages.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.tc_cb_pages.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("1", "0"), new Telerik.WinControls.UI.RadComboBoxItem("2", "1"), new Telerik.WinControls.UI.RadComboBoxItem("3", "2"), new Telerik.WinControls.UI.RadComboBoxItem("4", "3"), new Telerik.WinControls.UI.RadComboBoxItem("5", "4"), new Telerik.WinControls.UI.RadComboBoxItem("6", "5"), new Telerik.WinControls.UI.RadComboBoxItem("7", "6"), new Telerik.WinControls.UI.RadComboBoxItem("8", "7"), new Telerik.WinControls.UI.RadComboBoxItem("9", "8"), new Telerik.WinControls.UI.RadComboBoxItem("10", "9") });
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(430, 18);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(40, 21);
            this.textBox2.Text = "1";
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // SearchToggleButton
            // 
            this.SearchToggleButton.Location = new System.Drawing.Point(478, 18);
            this.SearchToggleButton.Name = "SearchToggleButton";
            this.SearchToggleButton.Size = new System.Drawing.Size(110, 26);
            this.SearchToggleButton.Text = "开始";
            this.SearchToggleButton.Click += new System.EventHandler(this.radXX_Click);
            // 
            // DownTimeGroupBox
            // 
            this.DownTimeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownTimeGroupBox.Name = "DownTimeGroupBox";
            this.DownTimeGroupBox.Text = "每页结果";
            this.DownTimeGroupBox.Controls.Add(this.tc_dgv_downtime);
            // 
            // tc_dgv_downtime
            // 
            this.tc_dgv_downtime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_dgv_downtime.Name = "tc_dgv_downtime";
            gridViewTextBoxColumn99.HeaderText = "页码";
            gridViewTextBoxColumn99.UniqueName = "column1";
            gridViewTextBoxColumn99.Width = 80;
            this.tc_dgv_downtime.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn99);
            gridViewTextBoxColumn100.HeaderText = "最低销量";
            gridViewTextBoxColumn100.UniqueName = "column2";
            gridViewTextBoxColumn100.Width = 80;
            this.tc_dgv_downtime.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn100);
            gridViewTextBoxColumn101.HeaderText = "平均下架时间";
            gridViewTextBoxColumn101.UniqueName = "column3";
            gridViewTextBoxColumn101.Width = 140;
            this.tc_dgv_downtime.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn101);
            // 
            // LmGrid
            // 
            this.LmGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LmGrid.Name = "LmGrid";
            this.LmGrid.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.sdgv_LM_CellFormatting);
            // 
            // sdgv_LMresult
            // 
            this.sdgv_LMresult.Dock = System.Windows.Forms.DockStyle.Right;
            this.sdgv_LMresult.Name = "sdgv_LMresult";
            this.sdgv_LMresult.Size = new System.Drawing.Size(400, 300);
            this.sdgv_LMresult.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.OnCellFormattingIdle);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(800, 40);
            this.pnlSearch.Controls.Add(this.txtSar);
            this.pnlSearch.Controls.Add(this.skbSer);
            // 
            // txtSar
            // 
            this.txtSar.Location = new System.Drawing.Point(8, 8);
            this.txtSar.Name = "txtSar";
            this.txtSar.Size = new System.Drawing.Size(200, 22);
            // 
            // skbSer
            // 
            this.skbSer.Location = new System.Drawing.Point(216, 8);
            this.skbSer.Name = "skbSer";
            this.skbSer.Size = new System.Drawing.Size(110, 26);
            this.skbSer.Text = "搜索";
            // 
            // radtab3
            // 
            this.radtab3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radtab3.Name = "radtab3";
            this.radtab3.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage10, this.tabItem9, this.tabPage11, this.tabPage12 });
            // 
            // tabPage10
            // 
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "宝贝标题修改";
            this.tabPage10.ContentPanel.Controls.Add(this.reportDownloadControl);
            // 
            // tabItem9
            // 
            this.tabItem9.Name = "tabItem9";
            this.tabItem9.Text = "标题优化";
            // 
            // tabPage11
            // 
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "双标题";
            this.tabPage11.ContentPanel.Controls.Add(this.radTabStrip10);
            // 
            // tabPage12
            // 
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "获取标题";
            this.tabPage12.ContentPanel.Controls.Add(this.TitleGroupBox);
            // 
            // radTabStrip10
            // 
            this.radTabStrip10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip10.Name = "radTabStrip10";
            this.radTabStrip10.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage29 });
            // 
            // tabPage29
            // 
            this.tabPage29.Name = "tabPage29";
            this.tabPage29.Text = "双标题管理";
            this.tabPage29.ContentPanel.Controls.Add(this.dgvDouble);
            this.tabPage29.ContentPanel.Controls.Add(this.pnlDoubleBottom);
            this.tabPage29.ContentPanel.Controls.Add(this.pnlDouble);
            // 
            // dgvDouble
            // 
            this.dgvDouble.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDouble.Name = "dgvDouble";
            gridViewImageColumn102.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn102.HeaderText = "图片";
            gridViewImageColumn102.UniqueName = "column1";
            gridViewImageColumn102.Width = 80;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewImageColumn102);
            gridViewTextBoxColumn103.HeaderText = "当前标题(小标题)";
            gridViewTextBoxColumn103.UniqueName = "column2";
            gridViewTextBoxColumn103.Width = 260;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn103);
            gridViewTextBoxColumn104.HeaderText = "库存标题(大标题)";
            gridViewTextBoxColumn104.UniqueName = "column3";
            gridViewTextBoxColumn104.Width = 260;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn104);
            gridViewCommandColumn105.HeaderText = "操作";
            gridViewCommandColumn105.UniqueName = "column4";
            gridViewCommandColumn105.Width = 60;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewCommandColumn105);
            gridViewTextBoxColumn106.HeaderText = "剩余时间";
            gridViewTextBoxColumn106.UniqueName = "column5";
            gridViewTextBoxColumn106.Width = 110;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn106);
            gridViewCheckBoxColumn107.DataType = typeof(bool);
            gridViewCheckBoxColumn107.HeaderText = "选择";
            gridViewCheckBoxColumn107.UniqueName = "column6";
            gridViewCheckBoxColumn107.Width = 50;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn107);
            gridViewTextBoxColumn108.HeaderText = "宝贝ID";
            gridViewTextBoxColumn108.IsVisible = false;
            gridViewTextBoxColumn108.UniqueName = "column7";
            gridViewTextBoxColumn108.Width = 100;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn108);
            gridViewTextBoxColumn109.HeaderText = "上架时间";
            gridViewTextBoxColumn109.IsVisible = false;
            gridViewTextBoxColumn109.UniqueName = "column8";
            gridViewTextBoxColumn109.Width = 120;
            this.dgvDouble.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn109);
            this.dgvDouble.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.dgvDouble_CommandCellClick);
            this.dgvDouble.CellBeginEdit += this.dgvDouble_CellBeginEdit;
            this.dgvDouble.CurrentRowChanging += this.dgvDouble_CurrentRowChanging;
            // 
            // pnlDoubleBottom
            // 
            this.pnlDoubleBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDoubleBottom.Name = "pnlDoubleBottom";
            this.pnlDoubleBottom.Size = new System.Drawing.Size(800, 40);
            this.pnlDoubleBottom.Controls.Add(this.label45);
            this.pnlDoubleBottom.Controls.Add(this.radBtnUpCheck);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 13);
            this.label45.AutoSize = true;
            this.label45.Name = "label45";
            this.label45.Text = "";
            // 
            // radBtnUpCheck
            // 
            this.radBtnUpCheck.Location = new System.Drawing.Point(708, 8);
            this.radBtnUpCheck.Name = "radBtnUpCheck";
            this.radBtnUpCheck.Size = new System.Drawing.Size(110, 26);
            this.radBtnUpCheck.Text = "修改标题";
            this.radBtnUpCheck.Click += new System.EventHandler(this.radBtnUpCheck_Click);
            // 
            // pnlDouble
            // 
            this.pnlDouble.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDouble.Name = "pnlDouble";
            this.pnlDouble.Size = new System.Drawing.Size(800, 40);
            this.pnlDouble.Controls.Add(this.radComboBox2);
            this.pnlDouble.Controls.Add(this.lblmegs);
            this.pnlDouble.Controls.Add(this.radtxtSale);
            this.pnlDouble.Controls.Add(this.radbtnload);
            // 
            // radComboBox2
            // 
            this.radComboBox2.Location = new System.Drawing.Point(8, 8);
            this.radComboBox2.Name = "radComboBox2";
            this.radComboBox2.Size = new System.Drawing.Size(140, 22);
            this.radComboBox2.SelectedIndexChanged += new System.EventHandler(this.radComboBox2_SelectedIndexChanged);
            this.radComboBox2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox2.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("添加大标题", "0"), new Telerik.WinControls.UI.RadComboBoxItem("待换标题宝贝", "1"), new Telerik.WinControls.UI.RadComboBoxItem("已换标题宝贝", "2") });
            // 
            // lblmegs
            // 
            this.lblmegs.Location = new System.Drawing.Point(156, 13);
            this.lblmegs.AutoSize = true;
            this.lblmegs.Name = "lblmegs";
            this.lblmegs.Text = "销量小于";
            this.lblmegs.Visible = false;
            // 
            // radtxtSale
            // 
            this.radtxtSale.Location = new System.Drawing.Point(218, 8);
            this.radtxtSale.Name = "radtxtSale";
            this.radtxtSale.Size = new System.Drawing.Size(60, 22);
            this.radtxtSale.Visible = false;
            // 
            // radbtnload
            // 
            this.radbtnload.Location = new System.Drawing.Point(286, 8);
            this.radbtnload.Name = "radbtnload";
            this.radbtnload.Size = new System.Drawing.Size(110, 26);
            this.radbtnload.Text = "载入宝贝";
            this.radbtnload.Click += new System.EventHandler(this.radbtnload_Click);
            // 
            // TitleGroupBox
            // 
            this.TitleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleGroupBox.Name = "TitleGroupBox";
            this.TitleGroupBox.Text = "获取搜索页标题";
            this.TitleGroupBox.Controls.Add(this.skrtbDao);
            this.TitleGroupBox.Controls.Add(this.FcGrid);
            this.TitleGroupBox.Controls.Add(this.pnlTitles);
            // 
            // skrtbDao
            // 
            this.skrtbDao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skrtbDao.Name = "skrtbDao";
            this.skrtbDao.Multiline = true;
            // 
            // FcGrid
            // 
            this.FcGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.FcGrid.Name = "FcGrid";
            this.FcGrid.Size = new System.Drawing.Size(300, 300);
            // 
            // pnlTitles
            // 
            this.pnlTitles.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitles.Name = "pnlTitles";
            this.pnlTitles.Size = new System.Drawing.Size(800, 40);
            this.pnlTitles.Controls.Add(this.label51);
            this.pnlTitles.Controls.Add(this.txtTitle);
            this.pnlTitles.Controls.Add(this.radComboBox1);
            this.pnlTitles.Controls.Add(this.radGetTitles);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 13);
            this.label51.AutoSize = true;
            this.label51.Name = "label51";
            this.label51.Text = "关键词";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(57, 8);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(200, 22);
            // 
            // radComboBox1
            // 
            this.radComboBox1.Location = new System.Drawing.Point(265, 8);
            this.radComboBox1.Name = "radComboBox1";
            this.radComboBox1.Size = new System.Drawing.Size(120, 22);
            this.radComboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox1.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("综合", "0"), new Telerik.WinControls.UI.RadComboBoxItem("人气", "1"), new Telerik.WinControls.UI.RadComboBoxItem("销量", "2") });
            // 
            // radGetTitles
            // 
            this.radGetTitles.Location = new System.Drawing.Point(393, 8);
            this.radGetTitles.Name = "radGetTitles";
            this.radGetTitles.Size = new System.Drawing.Size(130, 26);
            this.radGetTitles.Text = "获取搜索页标题";
            this.radGetTitles.Click += new System.EventHandler(this.radGetTitles_Click);
            // 
            // acturDlistTime1
            // 
            this.acturDlistTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // seed_tab
            // 
            this.seed_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seed_tab.Name = "seed_tab";
            this.seed_tab.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage60, this.tabPage61, this.DetailTab });
            this.seed_tab.TabSelected += this.seed_tab_TabSelected;
            // 
            // tabPage60
            // 
            this.tabPage60.Name = "tabPage60";
            this.tabPage60.Text = "实时热门宝贝";
            this.tabPage60.ContentPanel.Controls.Add(this.dgv_goods);
            this.tabPage60.ContentPanel.Controls.Add(this.pnlSeedRight);
            this.tabPage60.ContentPanel.Controls.Add(this.SettingsGroupBox);
            // 
            // tabPage61
            // 
            this.tabPage61.ContentPanel.Controls.Add(this.TotalGroupBox);
            this.tabPage61.Name = "tabPage61";
            this.tabPage61.Text = "搜索关键词来源";
            this.tabPage61.ContentPanel.Controls.Add(this.dgv_tbgoods);
            this.tabPage61.ContentPanel.Controls.Add(this.DateGroupBox2);
            this.tabPage61.ContentPanel.Controls.Add(this.PauseGroupBox);
            // 
            // DetailTab
            // 
            this.DetailTab.Name = "DetailTab";
            this.DetailTab.Text = "宝贝详情";
            this.DetailTab.ContentPanel.Controls.Add(this.AnalysisGroupBox);
            this.DetailTab.ContentPanel.Controls.Add(this.DeviceGroupBox);
            this.DetailTab.ContentPanel.Controls.Add(this.ItemGroupBox);
            // 
            // dgv_goods
            // 
            this.dgv_goods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_goods.Name = "dgv_goods";
            gridViewTextBoxColumn110.HeaderText = "序号";
            gridViewTextBoxColumn110.UniqueName = "column1";
            gridViewTextBoxColumn110.Width = 50;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn110);
            gridViewImageColumn111.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn111.HeaderText = "图片";
            gridViewImageColumn111.UniqueName = "column2";
            gridViewImageColumn111.Width = 80;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewImageColumn111);
            gridViewTextBoxColumn112.HeaderText = "标题";
            gridViewTextBoxColumn112.UniqueName = "column3";
            gridViewTextBoxColumn112.Width = 350;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn112);
            gridViewTextBoxColumn113.HeaderText = "访客数";
            gridViewTextBoxColumn113.UniqueName = "column4";
            gridViewTextBoxColumn113.Width = 50;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn113);
            gridViewTextBoxColumn114.HeaderText = "浏览量";
            gridViewTextBoxColumn114.UniqueName = "column5";
            gridViewTextBoxColumn114.Width = 50;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn114);
            gridViewTextBoxColumn115.HeaderText = "支付金额";
            gridViewTextBoxColumn115.UniqueName = "column6";
            gridViewTextBoxColumn115.Width = 50;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn115);
            gridViewTextBoxColumn116.HeaderText = "支付买家数";
            gridViewTextBoxColumn116.UniqueName = "column7";
            gridViewTextBoxColumn116.Width = 50;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn116);
            gridViewTextBoxColumn117.HeaderText = "转化率";
            gridViewTextBoxColumn117.UniqueName = "column8";
            gridViewTextBoxColumn117.Width = 50;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn117);
            gridViewImageColumn118.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn118.HeaderText = "选中";
            gridViewImageColumn118.UniqueName = "column9";
            gridViewImageColumn118.Width = 80;
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewImageColumn118);
            this.dgv_goods.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_goods_CellClick);
            this.dgv_goods.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_goods_CellDoubleClick);
            // 
            // pnlSeedRight
            // 
            this.pnlSeedRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSeedRight.Name = "pnlSeedRight";
            this.pnlSeedRight.Size = new System.Drawing.Size(300, 500);
            this.pnlSeedRight.Controls.Add(this.InfoGroupBox);
            this.pnlSeedRight.Controls.Add(this.DateGroupBox);
            // 
            // InfoGroupBox
            // 
            this.InfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoGroupBox.Name = "InfoGroupBox";
            this.InfoGroupBox.Text = "成交关键词";
            this.InfoGroupBox.Controls.Add(this.dgv_info);
            this.InfoGroupBox.Controls.Add(this.pnlInfo);
            // 
            // dgv_info
            // 
            this.dgv_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_info.Name = "dgv_info";
            gridViewTextBoxColumn119.HeaderText = "关键词";
            gridViewTextBoxColumn119.UniqueName = "column1";
            gridViewTextBoxColumn119.Width = 160;
            this.dgv_info.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn119);
            gridViewTextBoxColumn120.HeaderText = "买家数";
            gridViewTextBoxColumn120.UniqueName = "column2";
            gridViewTextBoxColumn120.Width = 80;
            this.dgv_info.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn120);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(800, 34);
            this.pnlInfo.Controls.Add(this.comboBox1);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(8, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(120, 20);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // DateGroupBox
            // 
            this.DateGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.DateGroupBox.Name = "DateGroupBox";
            this.DateGroupBox.Size = new System.Drawing.Size(800, 56);
            this.DateGroupBox.Text = "按日期查询";
            this.DateGroupBox.Controls.Add(this.dateTimePicker1);
            this.DateGroupBox.Controls.Add(this.radButton8);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(8, 18);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 21);
            // 
            // radButton8
            // 
            this.radButton8.Location = new System.Drawing.Point(136, 18);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(70, 26);
            this.radButton8.Text = "查询";
            this.radButton8.Click += new System.EventHandler(this.radButton8_Click);
            // 
            // SettingsGroupBox
            // 
            this.SettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.SettingsGroupBox.Name = "SettingsGroupBox";
            this.SettingsGroupBox.Size = new System.Drawing.Size(800, 76);
            this.SettingsGroupBox.Text = "查询";
            this.SettingsGroupBox.Controls.Add(this.radButton6);
            this.SettingsGroupBox.Controls.Add(this.label79);
            this.SettingsGroupBox.Controls.Add(this.comboBox2);
            this.SettingsGroupBox.Controls.Add(this.label77);
            this.SettingsGroupBox.Controls.Add(this.txttime);
            this.SettingsGroupBox.Controls.Add(this.label78);
            this.SettingsGroupBox.Controls.Add(this.radButton7);
            this.SettingsGroupBox.Controls.Add(this.lb_messages);
            this.SettingsGroupBox.Controls.Add(this.lb_next);
            // 
            // radButton6
            // 
            this.radButton6.Location = new System.Drawing.Point(8, 18);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(110, 26);
            this.radButton6.Text = "登陆";
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(126, 23);
            this.label79.AutoSize = true;
            this.label79.Name = "label79";
            this.label79.Text = "终端";
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(166, 18);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(120, 20);
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(294, 23);
            this.label77.AutoSize = true;
            this.label77.Name = "label77";
            this.label77.Text = "时间间隔:";
            // 
            // txttime
            // 
            this.txttime.Location = new System.Drawing.Point(369, 18);
            this.txttime.Name = "txttime";
            this.txttime.Size = new System.Drawing.Size(57, 22);
            this.txttime.Text = "30";
            this.txttime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttime_KeyPress);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(434, 23);
            this.label78.AutoSize = true;
            this.label78.Name = "label78";
            this.label78.Text = "分";
            // 
            // radButton7
            // 
            this.radButton7.Location = new System.Drawing.Point(474, 18);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(110, 26);
            this.radButton7.Text = "开始查询";
            this.radButton7.Click += new System.EventHandler(this.radButton7_Click);
            // 
            // lb_messages
            // 
            this.lb_messages.Location = new System.Drawing.Point(592, 23);
            this.lb_messages.AutoSize = true;
            this.lb_messages.Name = "lb_messages";
            this.lb_messages.Text = "";
            // 
            // lb_next
            // 
            this.lb_next.Location = new System.Drawing.Point(592, 48);
            this.lb_next.AutoSize = true;
            this.lb_next.Name = "lb_next";
            this.lb_next.Text = "";
            // 
            // dgv_tbgoods
            // 
            this.dgv_tbgoods.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgv_tbgoods.Name = "dgv_tbgoods";
            this.dgv_tbgoods.Size = new System.Drawing.Size(300, 400);
            gridViewTextBoxColumn121.HeaderText = "序号";
            gridViewTextBoxColumn121.UniqueName = "column1";
            gridViewTextBoxColumn121.Width = 50;
            this.dgv_tbgoods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn121);
            gridViewImageColumn122.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn122.HeaderText = "图片";
            gridViewImageColumn122.UniqueName = "column2";
            gridViewImageColumn122.Width = 80;
            this.dgv_tbgoods.MasterGridViewTemplate.Columns.Add(gridViewImageColumn122);
            gridViewTextBoxColumn123.HeaderText = "次数";
            gridViewTextBoxColumn123.UniqueName = "column3";
            gridViewTextBoxColumn123.Width = 60;
            this.dgv_tbgoods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn123);
            this.dgv_tbgoods.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_tbgoods_CellClick);
            this.dgv_tbgoods.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_tbgoods_CellDoubleClick);
            this.dgv_tbgoods.Click += new System.EventHandler(this.dgv_tbgoods_Click);
            // 
            // TotalGroupBox
            // 
            this.TotalGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TotalGroupBox.Name = "TotalGroupBox";
            this.TotalGroupBox.Text = "关键词来源统计";
            this.TotalGroupBox.Controls.Add(this.dgv_total);
            // 
            // dgv_total
            // 
            this.dgv_total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_total.Name = "dgv_total";
            gridViewTextBoxColumn124.HeaderText = "序号";
            gridViewTextBoxColumn124.UniqueName = "column1";
            gridViewTextBoxColumn124.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn124);
            gridViewTextBoxColumn125.HeaderText = "关键词";
            gridViewTextBoxColumn125.UniqueName = "column2";
            gridViewTextBoxColumn125.Width = 150;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn125);
            gridViewTextBoxColumn126.HeaderText = "默认";
            gridViewTextBoxColumn126.UniqueName = "column3";
            gridViewTextBoxColumn126.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn126);
            gridViewTextBoxColumn127.HeaderText = "人气";
            gridViewTextBoxColumn127.UniqueName = "column4";
            gridViewTextBoxColumn127.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn127);
            gridViewTextBoxColumn128.HeaderText = "销量";
            gridViewTextBoxColumn128.UniqueName = "column5";
            gridViewTextBoxColumn128.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn128);
            gridViewTextBoxColumn129.HeaderText = "信誉";
            gridViewTextBoxColumn129.UniqueName = "column6";
            gridViewTextBoxColumn129.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn129);
            gridViewTextBoxColumn130.HeaderText = "最新";
            gridViewTextBoxColumn130.UniqueName = "column7";
            gridViewTextBoxColumn130.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn130);
            gridViewTextBoxColumn131.HeaderText = "价格";
            gridViewTextBoxColumn131.UniqueName = "column8";
            gridViewTextBoxColumn131.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn131);
            gridViewTextBoxColumn132.HeaderText = "天猫";
            gridViewTextBoxColumn132.UniqueName = "column9";
            gridViewTextBoxColumn132.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn132);
            gridViewTextBoxColumn133.HeaderText = "类目";
            gridViewTextBoxColumn133.UniqueName = "column10";
            gridViewTextBoxColumn133.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn133);
            gridViewTextBoxColumn134.HeaderText = "商城";
            gridViewTextBoxColumn134.UniqueName = "column11";
            gridViewTextBoxColumn134.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn134);
            gridViewTextBoxColumn135.HeaderText = "合计";
            gridViewTextBoxColumn135.UniqueName = "column12";
            gridViewTextBoxColumn135.Width = 50;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn135);
            gridViewTextBoxColumn136.HeaderText = "占比";
            gridViewTextBoxColumn136.UniqueName = "column13";
            gridViewTextBoxColumn136.Width = 60;
            this.dgv_total.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn136);
            // 
            // DateGroupBox2
            // 
            this.DateGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.DateGroupBox2.Name = "DateGroupBox2";
            this.DateGroupBox2.Size = new System.Drawing.Size(800, 56);
            this.DateGroupBox2.Text = "按日期查询";
            this.DateGroupBox2.Controls.Add(this.label86);
            this.DateGroupBox2.Controls.Add(this.dateTimePicker2);
            this.DateGroupBox2.Controls.Add(this.DateQueryButton);
            this.DateGroupBox2.Controls.Add(this.lbtitle);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(8, 23);
            this.label86.AutoSize = true;
            this.label86.Name = "label86";
            this.label86.Text = "日期";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(48, 18);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 21);
            // 
            // DateQueryButton
            // 
            this.DateQueryButton.Location = new System.Drawing.Point(176, 18);
            this.DateQueryButton.Name = "DateQueryButton";
            this.DateQueryButton.Size = new System.Drawing.Size(70, 26);
            this.DateQueryButton.Text = "查询";
            this.DateQueryButton.Click += new System.EventHandler(this.DateQueryButton_Click);
            // 
            // lbtitle
            // 
            this.lbtitle.Location = new System.Drawing.Point(254, 23);
            this.lbtitle.AutoSize = true;
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Text = "";
            // 
            // PauseGroupBox
            // 
            this.PauseGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.PauseGroupBox.Name = "PauseGroupBox";
            this.PauseGroupBox.Size = new System.Drawing.Size(800, 56);
            this.PauseGroupBox.Text = "同步";
            this.PauseGroupBox.Controls.Add(this.PauseButton);
            this.PauseGroupBox.Controls.Add(this.label82);
            this.PauseGroupBox.Controls.Add(this.radTextBox4);
            this.PauseGroupBox.Controls.Add(this.label84);
            this.PauseGroupBox.Controls.Add(this.label83);
            this.PauseGroupBox.Controls.Add(this.progressBar1);
            // 
            // PauseButton
            // 
            this.PauseButton.Location = new System.Drawing.Point(8, 18);
            this.PauseButton.Name = "PauseButton";
            this.PauseButton.Size = new System.Drawing.Size(110, 26);
            this.PauseButton.Text = "同步数据";
            this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(126, 23);
            this.label82.AutoSize = true;
            this.label82.Name = "label82";
            this.label82.Text = "时间间隔:";
            // 
            // radTextBox4
            // 
            this.radTextBox4.Location = new System.Drawing.Point(201, 18);
            this.radTextBox4.Name = "radTextBox4";
            this.radTextBox4.Size = new System.Drawing.Size(57, 22);
            this.radTextBox4.Text = "30";
            this.radTextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextBox4_KeyPress);
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(266, 23);
            this.label84.AutoSize = true;
            this.label84.Name = "label84";
            this.label84.Text = "分";
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(306, 23);
            this.label83.AutoSize = true;
            this.label83.Name = "label83";
            this.label83.Text = "";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(346, 18);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 20);
            // 
            // AnalysisGroupBox
            // 
            this.AnalysisGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnalysisGroupBox.Name = "AnalysisGroupBox";
            this.AnalysisGroupBox.Text = "关键词来源";
            this.AnalysisGroupBox.Controls.Add(this.dgv_analyses);
            this.AnalysisGroupBox.Controls.Add(this.pnlWays);
            // 
            // dgv_analyses
            // 
            this.dgv_analyses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_analyses.Name = "dgv_analyses";
            gridViewTextBoxColumn137.HeaderText = "序号";
            gridViewTextBoxColumn137.UniqueName = "column1";
            gridViewTextBoxColumn137.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn137);
            gridViewTextBoxColumn138.HeaderText = "关键词";
            gridViewTextBoxColumn138.UniqueName = "column2";
            gridViewTextBoxColumn138.Width = 150;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn138);
            gridViewTextBoxColumn139.HeaderText = "默认";
            gridViewTextBoxColumn139.UniqueName = "column3";
            gridViewTextBoxColumn139.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn139);
            gridViewTextBoxColumn140.HeaderText = "人气";
            gridViewTextBoxColumn140.UniqueName = "column4";
            gridViewTextBoxColumn140.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn140);
            gridViewTextBoxColumn141.HeaderText = "销量";
            gridViewTextBoxColumn141.UniqueName = "column5";
            gridViewTextBoxColumn141.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn141);
            gridViewTextBoxColumn142.HeaderText = "信誉";
            gridViewTextBoxColumn142.UniqueName = "column6";
            gridViewTextBoxColumn142.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn142);
            gridViewTextBoxColumn143.HeaderText = "最新";
            gridViewTextBoxColumn143.UniqueName = "column7";
            gridViewTextBoxColumn143.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn143);
            gridViewTextBoxColumn144.HeaderText = "价格";
            gridViewTextBoxColumn144.UniqueName = "column8";
            gridViewTextBoxColumn144.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn144);
            gridViewTextBoxColumn145.HeaderText = "天猫";
            gridViewTextBoxColumn145.UniqueName = "column9";
            gridViewTextBoxColumn145.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn145);
            gridViewTextBoxColumn146.HeaderText = "类目";
            gridViewTextBoxColumn146.UniqueName = "column10";
            gridViewTextBoxColumn146.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn146);
            gridViewTextBoxColumn147.HeaderText = "商城";
            gridViewTextBoxColumn147.UniqueName = "column11";
            gridViewTextBoxColumn147.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn147);
            gridViewTextBoxColumn148.HeaderText = "合计";
            gridViewTextBoxColumn148.UniqueName = "column12";
            gridViewTextBoxColumn148.Width = 50;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn148);
            gridViewTextBoxColumn149.HeaderText = "占比";
            gridViewTextBoxColumn149.UniqueName = "column13";
            gridViewTextBoxColumn149.Width = 60;
            this.dgv_analyses.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn149);
            this.dgv_analyses.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_analyses_CellClick);
            this.dgv_analyses.CustomSorting += new Telerik.WinControls.UI.GridViewCustomSortingEventHandler(this.dgv_analyses_CustomSorting);
            // 
            // pnlWays
            // 
            this.pnlWays.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWays.Name = "pnlWays";
            this.pnlWays.Size = new System.Drawing.Size(800, 30);
            this.pnlWays.Controls.Add(this.lb_ways);
            // 
            // lb_ways
            // 
            this.lb_ways.Location = new System.Drawing.Point(8, 13);
            this.lb_ways.AutoSize = true;
            this.lb_ways.Name = "lb_ways";
            this.lb_ways.Text = "";
            // 
            // DeviceGroupBox
            // 
            this.DeviceGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.DeviceGroupBox.Name = "DeviceGroupBox";
            this.DeviceGroupBox.Size = new System.Drawing.Size(800, 90);
            this.DeviceGroupBox.Text = "宝贝效果";
            this.DeviceGroupBox.Controls.Add(this.label87);
            this.DeviceGroupBox.Controls.Add(this.combox_duankou);
            this.DeviceGroupBox.Controls.Add(this.label88);
            this.DeviceGroupBox.Controls.Add(this.combox_curtime);
            this.DeviceGroupBox.Controls.Add(this.GoodsQueryButton);
            this.DeviceGroupBox.Controls.Add(this.lb_fanke);
            this.DeviceGroupBox.Controls.Add(this.lb_liulan);
            this.DeviceGroupBox.Controls.Add(this.lb_maijia);
            this.DeviceGroupBox.Controls.Add(this.lb_zhuhualv);
            this.DeviceGroupBox.Controls.Add(this.lb_duankou);
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(8, 23);
            this.label87.AutoSize = true;
            this.label87.Name = "label87";
            this.label87.Text = "终端";
            // 
            // combox_duankou
            // 
            this.combox_duankou.Location = new System.Drawing.Point(48, 18);
            this.combox_duankou.Name = "combox_duankou";
            this.combox_duankou.Size = new System.Drawing.Size(120, 20);
            this.combox_duankou.SelectedValueChanged += new System.EventHandler(this.combox_duankou_SelectedValueChanged);
            this.combox_duankou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(176, 23);
            this.label88.AutoSize = true;
            this.label88.Name = "label88";
            this.label88.Text = "时间";
            // 
            // combox_curtime
            // 
            this.combox_curtime.Location = new System.Drawing.Point(216, 18);
            this.combox_curtime.Name = "combox_curtime";
            this.combox_curtime.Size = new System.Drawing.Size(120, 20);
            this.combox_curtime.SelectedIndexChanged += new System.EventHandler(this.combox_curtime_SelectedIndexChanged);
            this.combox_curtime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // GoodsQueryButton
            // 
            this.GoodsQueryButton.Location = new System.Drawing.Point(344, 18);
            this.GoodsQueryButton.Name = "GoodsQueryButton";
            this.GoodsQueryButton.Size = new System.Drawing.Size(70, 26);
            this.GoodsQueryButton.Text = "查询";
            this.GoodsQueryButton.Click += new System.EventHandler(this.GoodsQueryButton_Click);
            // 
            // lb_fanke
            // 
            this.lb_fanke.Location = new System.Drawing.Point(8, 55);
            this.lb_fanke.AutoSize = true;
            this.lb_fanke.Name = "lb_fanke";
            this.lb_fanke.Text = "访客:";
            // 
            // lb_liulan
            // 
            this.lb_liulan.Location = new System.Drawing.Point(158, 55);
            this.lb_liulan.AutoSize = true;
            this.lb_liulan.Name = "lb_liulan";
            this.lb_liulan.Text = "浏览:";
            // 
            // lb_maijia
            // 
            this.lb_maijia.Location = new System.Drawing.Point(308, 55);
            this.lb_maijia.AutoSize = true;
            this.lb_maijia.Name = "lb_maijia";
            this.lb_maijia.Text = "买家:";
            // 
            // lb_zhuhualv
            // 
            this.lb_zhuhualv.Location = new System.Drawing.Point(458, 55);
            this.lb_zhuhualv.AutoSize = true;
            this.lb_zhuhualv.Name = "lb_zhuhualv";
            this.lb_zhuhualv.Text = "转化率:";
            // 
            // lb_duankou
            // 
            this.lb_duankou.Location = new System.Drawing.Point(608, 55);
            this.lb_duankou.AutoSize = true;
            this.lb_duankou.Name = "lb_duankou";
            this.lb_duankou.Text = "终端:";
            // 
            // ItemGroupBox
            // 
            this.ItemGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ItemGroupBox.Name = "ItemGroupBox";
            this.ItemGroupBox.Size = new System.Drawing.Size(800, 100);
            this.ItemGroupBox.Text = "宝贝";
            this.ItemGroupBox.Controls.Add(this.img_item);
            this.ItemGroupBox.Controls.Add(this.lb_title);
            this.ItemGroupBox.Controls.Add(this.lb_visitors);
            this.ItemGroupBox.Controls.Add(this.lb_buyers);
            this.ItemGroupBox.Controls.Add(this.lb_browsers);
            this.ItemGroupBox.Controls.Add(this.lb_rate);
            // 
            // img_item
            // 
            this.img_item.Location = new System.Drawing.Point(8, 18);
            this.img_item.Name = "img_item";
            this.img_item.Size = new System.Drawing.Size(70, 70);
            // 
            // lb_title
            // 
            this.lb_title.Location = new System.Drawing.Point(86, 23);
            this.lb_title.AutoSize = true;
            this.lb_title.Name = "lb_title";
            this.lb_title.Text = "";
            // 
            // lb_visitors
            // 
            this.lb_visitors.Location = new System.Drawing.Point(86, 55);
            this.lb_visitors.AutoSize = true;
            this.lb_visitors.Name = "lb_visitors";
            this.lb_visitors.Text = "";
            // 
            // lb_buyers
            // 
            this.lb_buyers.Location = new System.Drawing.Point(236, 55);
            this.lb_buyers.AutoSize = true;
            this.lb_buyers.Name = "lb_buyers";
            this.lb_buyers.Text = "";
            // 
            // lb_browsers
            // 
            this.lb_browsers.Location = new System.Drawing.Point(386, 55);
            this.lb_browsers.AutoSize = true;
            this.lb_browsers.Name = "lb_browsers";
            this.lb_browsers.Text = "";
            // 
            // lb_rate
            // 
            this.lb_rate.Location = new System.Drawing.Point(536, 55);
            this.lb_rate.AutoSize = true;
            this.lb_rate.Name = "lb_rate";
            this.lb_rate.Text = "";
            // 
            // radtab4
            // 
            this.radtab4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radtab4.Name = "radtab4";
            this.radtab4.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage17, this.tabPage20, this.tabPage13, this.tabPage14, this.tabPage21, this.tabPage31, this.tabPage63, this.tabPage28 });
            this.radtab4.TabSelected += this.radtab4_TabSelected;
            // 
            // tabPage17
            // 
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Text = "关键词宝贝排名";
            this.tabPage17.ContentPanel.Controls.Add(this.radTabStrip6);
            this.tabPage17.ContentPanel.Controls.Add(this.pnlGjc);
            // 
            // tabPage20
            // 
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Text = "类目宝贝排名";
            this.tabPage20.ContentPanel.Controls.Add(this.radTabStrip5);
            this.tabPage20.ContentPanel.Controls.Add(this.pnlList);
            // 
            // tabPage13
            // 
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "量子关键词";
            this.tabPage13.ContentPanel.Controls.Add(this.DownloadedKeywordGrid);
            this.tabPage13.ContentPanel.Controls.Add(this.pnlLz);
            // 
            // tabPage14
            // 
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Text = "关键词排名追踪";
            this.tabPage14.ContentPanel.Controls.Add(this.CategoryResultGrid);
            this.tabPage14.ContentPanel.Controls.Add(this.pnlTrack);
            this.tabPage14.ContentPanel.Controls.Add(this.panel1);
            // 
            // tabPage21
            // 
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Text = "流量分析";
            this.tabPage21.ContentPanel.Controls.Add(this.radTabStrip7);
            // 
            // tabPage31
            // 
            this.tabPage31.Name = "tabPage31";
            this.tabPage31.Text = "天猫关键词追踪";
            this.tabPage31.ContentPanel.Controls.Add(this.TmallResultGrid);
            this.tabPage31.ContentPanel.Controls.Add(this.TmallKeywordGrid);
            this.tabPage31.ContentPanel.Controls.Add(this.panel2);
            this.tabPage31.ContentPanel.Controls.Add(this.pnlTmall);
            // 
            // tabPage63
            // 
            this.tabPage63.Name = "tabPage63";
            this.tabPage63.Text = "天猫搜索排名";
            this.tabPage63.ContentPanel.Controls.Add(this.TmGrid);
            this.tabPage63.ContentPanel.Controls.Add(this.pnlTm);
            // 
            // tabPage28
            // 
            this.tabPage28.Name = "tabPage28";
            this.tabPage28.Text = "标题修改效果";
            this.tabPage28.ContentPanel.Controls.Add(this.uc_map1);
            // 
            // radTabStrip6
            // 
            this.radTabStrip6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip6.Name = "radTabStrip6";
            this.radTabStrip6.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage18 });
            this.radTabStrip6.ContextMenuStrip = this.contextMenuStrip9;
            // 
            // tabPage18
            // 
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Text = "无标题";
            this.tabPage18.ContentPanel.Controls.Add(this.KeywordReportGrid);
            // 
            // contextMenuStrip9
            // 
            this.contextMenuStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem7 });
            this.contextMenuStrip9.Name = "contextMenuStrip9";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "关闭此查询";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // KeywordReportGrid
            // 
            this.KeywordReportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KeywordReportGrid.Name = "KeywordReportGrid";
            gridViewTextBoxColumn150.HeaderText = "序号";
            gridViewTextBoxColumn150.UniqueName = "column1";
            gridViewTextBoxColumn150.Width = 50;
            this.KeywordReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn150);
            gridViewImageColumn151.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn151.HeaderText = "图片";
            gridViewImageColumn151.UniqueName = "column2";
            gridViewImageColumn151.Width = 150;
            this.KeywordReportGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn151);
            gridViewTextBoxColumn152.HeaderText = "宝贝标题";
            gridViewTextBoxColumn152.UniqueName = "column3";
            gridViewTextBoxColumn152.Width = 300;
            this.KeywordReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn152);
            gridViewTextBoxColumn153.HeaderText = "排名";
            gridViewTextBoxColumn153.UniqueName = "column4";
            gridViewTextBoxColumn153.Width = 200;
            this.KeywordReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn153);
            gridViewTextBoxColumn154.HeaderText = "宝贝ID";
            gridViewTextBoxColumn154.UniqueName = "column5";
            gridViewTextBoxColumn154.Width = 100;
            this.KeywordReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn154);
            // 
            // pnlGjc
            // 
            this.pnlGjc.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGjc.Name = "pnlGjc";
            this.pnlGjc.Size = new System.Drawing.Size(800, 40);
            this.pnlGjc.Controls.Add(this.label14);
            this.pnlGjc.Controls.Add(this.txt_Gjc);
            this.pnlGjc.Controls.Add(this.label15);
            this.pnlGjc.Controls.Add(this.txt_BbUrl);
            this.pnlGjc.Controls.Add(this.drp_GjcBb);
            this.pnlGjc.Controls.Add(this.label20);
            this.pnlGjc.Controls.Add(this.txt_GjcSd);
            this.pnlGjc.Controls.Add(this.btn_GjcBb);
            this.pnlGjc.Controls.Add(this.lb_Gjcstate);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 13);
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Text = "关键词";
            // 
            // txt_Gjc
            // 
            this.txt_Gjc.Location = new System.Drawing.Point(57, 8);
            this.txt_Gjc.Name = "txt_Gjc";
            this.txt_Gjc.Size = new System.Drawing.Size(150, 22);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(215, 13);
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.Text = "宝贝链接";
            // 
            // txt_BbUrl
            // 
            this.txt_BbUrl.Location = new System.Drawing.Point(277, 8);
            this.txt_BbUrl.Name = "txt_BbUrl";
            this.txt_BbUrl.Size = new System.Drawing.Size(200, 22);
            // 
            // drp_GjcBb
            // 
            this.drp_GjcBb.Location = new System.Drawing.Point(485, 8);
            this.drp_GjcBb.Name = "drp_GjcBb";
            this.drp_GjcBb.Size = new System.Drawing.Size(90, 22);
            this.drp_GjcBb.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drp_GjcBb.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("综合", "0"), new Telerik.WinControls.UI.RadComboBoxItem("人气", "1"), new Telerik.WinControls.UI.RadComboBoxItem("销量", "2"), new Telerik.WinControls.UI.RadComboBoxItem("天猫", "3"), new Telerik.WinControls.UI.RadComboBoxItem("商城", "4") });
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(583, 13);
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.Text = "深度";
            // 
            // txt_GjcSd
            // 
            this.txt_GjcSd.Location = new System.Drawing.Point(623, 8);
            this.txt_GjcSd.Name = "txt_GjcSd";
            this.txt_GjcSd.Size = new System.Drawing.Size(40, 22);
            this.txt_GjcSd.Text = "10";
            // 
            // btn_GjcBb
            // 
            this.btn_GjcBb.Location = new System.Drawing.Point(671, 8);
            this.btn_GjcBb.Name = "btn_GjcBb";
            this.btn_GjcBb.Size = new System.Drawing.Size(110, 26);
            this.btn_GjcBb.Text = "查 询";
            this.btn_GjcBb.Click += new System.EventHandler(this.btn_GjcBb_Click);
            // 
            // lb_Gjcstate
            // 
            this.lb_Gjcstate.Location = new System.Drawing.Point(789, 13);
            this.lb_Gjcstate.AutoSize = true;
            this.lb_Gjcstate.Name = "lb_Gjcstate";
            this.lb_Gjcstate.Text = "";
            // 
            // radTabStrip5
            // 
            this.radTabStrip5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip5.Name = "radTabStrip5";
            this.radTabStrip5.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage19 });
            this.radTabStrip5.ContextMenuStrip = this.queryTabContextMenu;
            // 
            // tabPage19
            // 
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Text = "无标题";
            this.tabPage19.ContentPanel.Controls.Add(this.grv_ListBb);
            // 
            // queryTabContextMenu
            // 
            this.queryTabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem8 });
            this.queryTabContextMenu.Name = "queryTabContextMenu";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "关闭此查询";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // grv_ListBb
            // 
            this.grv_ListBb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grv_ListBb.Name = "grv_ListBb";
            gridViewTextBoxColumn155.HeaderText = "序号";
            gridViewTextBoxColumn155.UniqueName = "column1";
            gridViewTextBoxColumn155.Width = 50;
            this.grv_ListBb.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn155);
            gridViewImageColumn156.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn156.HeaderText = "图片";
            gridViewImageColumn156.UniqueName = "column2";
            gridViewImageColumn156.Width = 150;
            this.grv_ListBb.MasterGridViewTemplate.Columns.Add(gridViewImageColumn156);
            gridViewTextBoxColumn157.HeaderText = "宝贝标题";
            gridViewTextBoxColumn157.UniqueName = "column3";
            gridViewTextBoxColumn157.Width = 300;
            this.grv_ListBb.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn157);
            gridViewTextBoxColumn158.HeaderText = "排名";
            gridViewTextBoxColumn158.UniqueName = "column4";
            gridViewTextBoxColumn158.Width = 200;
            this.grv_ListBb.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn158);
            gridViewTextBoxColumn159.HeaderText = "宝贝ID";
            gridViewTextBoxColumn159.UniqueName = "column5";
            gridViewTextBoxColumn159.Width = 100;
            this.grv_ListBb.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn159);
            // 
            // pnlList
            // 
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(800, 40);
            this.pnlList.Controls.Add(this.label18);
            this.pnlList.Controls.Add(this.txt_List);
            this.pnlList.Controls.Add(this.label17);
            this.pnlList.Controls.Add(this.txt_ListBbUrl);
            this.pnlList.Controls.Add(this.drp_ListBb);
            this.pnlList.Controls.Add(this.label21);
            this.pnlList.Controls.Add(this.txt_ListSd);
            this.pnlList.Controls.Add(this.btn_ListBb);
            this.pnlList.Controls.Add(this.lb_Liststate);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 13);
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Text = "类目地址";
            // 
            // txt_List
            // 
            this.txt_List.Location = new System.Drawing.Point(70, 8);
            this.txt_List.Name = "txt_List";
            this.txt_List.Size = new System.Drawing.Size(200, 22);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(278, 13);
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Text = "宝贝链接";
            // 
            // txt_ListBbUrl
            // 
            this.txt_ListBbUrl.Location = new System.Drawing.Point(340, 8);
            this.txt_ListBbUrl.Name = "txt_ListBbUrl";
            this.txt_ListBbUrl.Size = new System.Drawing.Size(200, 22);
            // 
            // drp_ListBb
            // 
            this.drp_ListBb.Location = new System.Drawing.Point(548, 8);
            this.drp_ListBb.Name = "drp_ListBb";
            this.drp_ListBb.Size = new System.Drawing.Size(90, 22);
            this.drp_ListBb.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drp_ListBb.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("人气", "0"), new Telerik.WinControls.UI.RadComboBoxItem("信用", "1"), new Telerik.WinControls.UI.RadComboBoxItem("销量", "2") });
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(646, 13);
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.Text = "深度";
            // 
            // txt_ListSd
            // 
            this.txt_ListSd.Location = new System.Drawing.Point(686, 8);
            this.txt_ListSd.Name = "txt_ListSd";
            this.txt_ListSd.Size = new System.Drawing.Size(40, 22);
            this.txt_ListSd.Text = "10";
            // 
            // btn_ListBb
            // 
            this.btn_ListBb.Location = new System.Drawing.Point(734, 8);
            this.btn_ListBb.Name = "btn_ListBb";
            this.btn_ListBb.Size = new System.Drawing.Size(110, 26);
            this.btn_ListBb.Text = "查 询";
            this.btn_ListBb.Click += new System.EventHandler(this.btn_ListBb_Click);
            // 
            // lb_Liststate
            // 
            this.lb_Liststate.Location = new System.Drawing.Point(852, 13);
            this.lb_Liststate.AutoSize = true;
            this.lb_Liststate.Name = "lb_Liststate";
            this.lb_Liststate.Text = "";
            // 
            // DownloadedKeywordGrid
            // 
            this.DownloadedKeywordGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownloadedKeywordGrid.Name = "DownloadedKeywordGrid";
            gridViewTextBoxColumn160.HeaderText = "序号";
            gridViewTextBoxColumn160.UniqueName = "column1";
            gridViewTextBoxColumn160.Width = 50;
            this.DownloadedKeywordGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn160);
            gridViewTextBoxColumn161.HeaderText = "关键词";
            gridViewTextBoxColumn161.UniqueName = "column2";
            gridViewTextBoxColumn161.Width = 250;
            this.DownloadedKeywordGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn161);
            gridViewTextBoxColumn162.HeaderText = "PV";
            gridViewTextBoxColumn162.UniqueName = "column3";
            gridViewTextBoxColumn162.Width = 80;
            this.DownloadedKeywordGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn162);
            // 
            // pnlLz
            // 
            this.pnlLz.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLz.Name = "pnlLz";
            this.pnlLz.Size = new System.Drawing.Size(800, 40);
            this.pnlLz.Controls.Add(this.TimeRangeComboBox);
            this.pnlLz.Controls.Add(this.DownloadTrafficButton);
            this.pnlLz.Controls.Add(this.radLabel1);
            this.pnlLz.Controls.Add(this.PvRangeBox);
            this.pnlLz.Controls.Add(this.label2);
            this.pnlLz.Controls.Add(this.MaxPvBox);
            this.pnlLz.Controls.Add(this.radLabel2);
            this.pnlLz.Controls.Add(this.txtSD);
            this.pnlLz.Controls.Add(this.skinButton8);
            // 
            // TimeRangeComboBox
            // 
            this.TimeRangeComboBox.Location = new System.Drawing.Point(8, 8);
            this.TimeRangeComboBox.Name = "TimeRangeComboBox";
            this.TimeRangeComboBox.Size = new System.Drawing.Size(120, 22);
            this.TimeRangeComboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.TimeRangeComboBox.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("今天", "0"), new Telerik.WinControls.UI.RadComboBoxItem("昨天", "1"), new Telerik.WinControls.UI.RadComboBoxItem("前天", "2"), new Telerik.WinControls.UI.RadComboBoxItem("最近7天", "3"), new Telerik.WinControls.UI.RadComboBoxItem("最近30天", "4") });
            // 
            // DownloadTrafficButton
            // 
            this.DownloadTrafficButton.Location = new System.Drawing.Point(136, 8);
            this.DownloadTrafficButton.Name = "DownloadTrafficButton";
            this.DownloadTrafficButton.Size = new System.Drawing.Size(110, 26);
            this.DownloadTrafficButton.Text = "下载量子数据";
            this.DownloadTrafficButton.Click += new System.EventHandler(this.DownloadTrafficButton_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(254, 8);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(100, 22);
            this.radLabel1.Text = "PV大于";
            // 
            // PvRangeBox
            // 
            this.PvRangeBox.Location = new System.Drawing.Point(362, 8);
            this.PvRangeBox.Name = "PvRangeBox";
            this.PvRangeBox.Size = new System.Drawing.Size(60, 22);
            this.PvRangeBox.Text = "10";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(430, 13);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "PV小于";
            // 
            // MaxPvBox
            // 
            this.MaxPvBox.Location = new System.Drawing.Point(492, 8);
            this.MaxPvBox.Name = "MaxPvBox";
            this.MaxPvBox.Size = new System.Drawing.Size(60, 21);
            this.MaxPvBox.Text = "0";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(560, 8);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(100, 22);
            this.radLabel2.Text = "查询深度";
            // 
            // txtSD
            // 
            this.txtSD.Location = new System.Drawing.Point(668, 8);
            this.txtSD.Name = "txtSD";
            this.txtSD.Size = new System.Drawing.Size(40, 22);
            this.txtSD.Text = "5";
            // 
            // skinButton8
            // 
            this.skinButton8.Location = new System.Drawing.Point(716, 8);
            this.skinButton8.Name = "skinButton8";
            this.skinButton8.Size = new System.Drawing.Size(110, 26);
            this.skinButton8.Text = "开始查询";
            this.skinButton8.Click += new System.EventHandler(this.skinButton8_Click);
            // 
            // CategoryResultGrid
            // 
            this.CategoryResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoryResultGrid.Name = "CategoryResultGrid";
            gridViewTextBoxColumn163.HeaderText = "序号";
            gridViewTextBoxColumn163.UniqueName = "column1";
            gridViewTextBoxColumn163.Width = 50;
            this.CategoryResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn163);
            gridViewImageColumn164.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn164.HeaderText = "图片";
            gridViewImageColumn164.UniqueName = "column2";
            gridViewImageColumn164.Width = 100;
            this.CategoryResultGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn164);
            gridViewTextBoxColumn165.HeaderText = "宝贝标题";
            gridViewTextBoxColumn165.UniqueName = "column3";
            gridViewTextBoxColumn165.Width = 260;
            this.CategoryResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn165);
            gridViewTextBoxColumn166.HeaderText = "排名";
            gridViewTextBoxColumn166.UniqueName = "column4";
            gridViewTextBoxColumn166.Width = 220;
            this.CategoryResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn166);
            gridViewTextBoxColumn167.HeaderText = "宝贝ID";
            gridViewTextBoxColumn167.UniqueName = "column5";
            gridViewTextBoxColumn167.Width = 100;
            this.CategoryResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn167);
            gridViewTextBoxColumn168.HeaderText = "历史";
            gridViewTextBoxColumn168.IsVisible = false;
            gridViewTextBoxColumn168.UniqueName = "column6";
            gridViewTextBoxColumn168.Width = 100;
            this.CategoryResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn168);
            gridViewCommandColumn169.HeaderText = "走势";
            gridViewCommandColumn169.DefaultText = "查看走势";
            gridViewCommandColumn169.UseDefaultText = true;
            gridViewCommandColumn169.UniqueName = "column7";
            gridViewCommandColumn169.Width = 80;
            this.CategoryResultGrid.MasterGridViewTemplate.Columns.Add(gridViewCommandColumn169);
            this.CategoryResultGrid.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.sdgv_CBB_CommandCellClick);
            // 
            // pnlTrack
            // 
            this.pnlTrack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTrack.Name = "pnlTrack";
            this.pnlTrack.Size = new System.Drawing.Size(800, 40);
            this.pnlTrack.Controls.Add(this.StatusLabel);
            this.pnlTrack.Controls.Add(this.label58);
            this.pnlTrack.Controls.Add(this.radCmbSpan);
            this.pnlTrack.Controls.Add(this.radBtnAction);
            this.pnlTrack.Controls.Add(this.radBtnEnd);
            this.pnlTrack.Controls.Add(this.radButton5);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(8, 13);
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Text = "就绪";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(208, 13);
            this.label58.AutoSize = true;
            this.label58.Name = "label58";
            this.label58.Text = "追踪间隔";
            // 
            // radCmbSpan
            // 
            this.radCmbSpan.Location = new System.Drawing.Point(270, 8);
            this.radCmbSpan.Name = "radCmbSpan";
            this.radCmbSpan.Size = new System.Drawing.Size(90, 22);
            this.radCmbSpan.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radCmbSpan.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("15分钟", "0"), new Telerik.WinControls.UI.RadComboBoxItem("20分钟", "1"), new Telerik.WinControls.UI.RadComboBoxItem("25分钟", "2"), new Telerik.WinControls.UI.RadComboBoxItem("30分钟", "3"), new Telerik.WinControls.UI.RadComboBoxItem("35分钟", "4"), new Telerik.WinControls.UI.RadComboBoxItem("40分钟", "5") });
            // 
            // radBtnAction
            // 
            this.radBtnAction.Location = new System.Drawing.Point(368, 8);
            this.radBtnAction.Name = "radBtnAction";
            this.radBtnAction.Size = new System.Drawing.Size(110, 26);
            this.radBtnAction.Text = "开始追踪";
            this.radBtnAction.Click += new System.EventHandler(this.radBtnAction_Click);
            // 
            // radBtnEnd
            // 
            this.radBtnEnd.Location = new System.Drawing.Point(486, 8);
            this.radBtnEnd.Name = "radBtnEnd";
            this.radBtnEnd.Size = new System.Drawing.Size(110, 26);
            this.radBtnEnd.Text = "结束";
            this.radBtnEnd.Click += new System.EventHandler(this.radBtnEnd_Click);
            // 
            // radButton5
            // 
            this.radButton5.Location = new System.Drawing.Point(604, 8);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(110, 26);
            this.radButton5.Text = "导出数据";
            this.radButton5.Click += new System.EventHandler(this.ExportCategoryResults_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 34);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.RoundCountLabel);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.CountdownLabel);
            this.panel1.Controls.Add(this.ling);
            this.panel1.Visible = false;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 13);
            this.label59.AutoSize = true;
            this.label59.Name = "label59";
            this.label59.Text = "已查询";
            // 
            // RoundCountLabel
            // 
            this.RoundCountLabel.Location = new System.Drawing.Point(57, 13);
            this.RoundCountLabel.AutoSize = true;
            this.RoundCountLabel.Name = "RoundCountLabel";
            this.RoundCountLabel.Text = "0";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(97, 13);
            this.label61.AutoSize = true;
            this.label61.Name = "label61";
            this.label61.Text = "次，下次查询";
            // 
            // CountdownLabel
            // 
            this.CountdownLabel.Location = new System.Drawing.Point(185, 13);
            this.CountdownLabel.AutoSize = true;
            this.CountdownLabel.Name = "CountdownLabel";
            this.CountdownLabel.Text = "";
            // 
            // ling
            // 
            this.ling.Location = new System.Drawing.Point(225, 13);
            this.ling.AutoSize = true;
            this.ling.Name = "ling";
            this.ling.Text = "";
            // 
            // radTabStrip7
            // 
            this.radTabStrip7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip7.Name = "radTabStrip7";
            this.radTabStrip7.Items.AddRange(new Telerik.WinControls.RadItem[] { this.tabPage22, this.tabPage24, this.tabPage23, this.tabPage25, this.tabPage26, this.tabPage27, this.ShopFlowTab, this.ItemFlowTab, this.TopKeywordFlowTab, this.RegionFlowTab, this.ShopBusinessTab, this.ItemConversionTab, this.AllAnalysisTab });
            this.radTabStrip7.TabSelected += this.radTabStrip7_TabSelected;
            // 
            // tabPage22
            // 
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Text = "店铺来源";
            this.tabPage22.ContentPanel.Controls.Add(this.TrafficGrid);
            this.tabPage22.ContentPanel.Controls.Add(this.webBrowser2);
            this.tabPage22.ContentPanel.Controls.Add(this.panel3);
            // 
            // tabPage24
            // 
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Text = "关键词来源";
            this.tabPage24.ContentPanel.Controls.Add(this.AdGrid);
            this.tabPage24.ContentPanel.Controls.Add(this.webBrowser3);
            this.tabPage24.ContentPanel.Controls.Add(this.panel4);
            // 
            // tabPage23
            // 
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Text = "宝贝流量";
            this.tabPage23.ContentPanel.Controls.Add(this.ReportGrid);
            this.tabPage23.ContentPanel.Controls.Add(this.webBrowser4);
            this.tabPage23.ContentPanel.Controls.Add(this.panel5);
            // 
            // tabPage25
            // 
            this.tabPage25.Name = "tabPage25";
            this.tabPage25.Text = "店铺来源趋势";
            this.tabPage25.ContentPanel.Controls.Add(this.webBrowser5);
            // 
            // tabPage26
            // 
            this.tabPage26.Name = "tabPage26";
            this.tabPage26.Text = "关键词来源趋势";
            this.tabPage26.ContentPanel.Controls.Add(this.webBrowser6);
            // 
            // tabPage27
            // 
            this.tabPage27.Name = "tabPage27";
            this.tabPage27.Text = "宝贝流量趋势";
            this.tabPage27.ContentPanel.Controls.Add(this.webBrowser7);
            // 
            // ShopFlowTab
            // 
            this.ShopFlowTab.Name = "ShopFlowTab";
            this.ShopFlowTab.Text = "店铺流量";
            // 
            // ItemFlowTab
            // 
            this.ItemFlowTab.Name = "ItemFlowTab";
            this.ItemFlowTab.Text = "宝贝流量分析";
            // 
            // TopKeywordFlowTab
            // 
            this.TopKeywordFlowTab.Name = "TopKeywordFlowTab";
            this.TopKeywordFlowTab.Text = "TOP关键词";
            // 
            // RegionFlowTab
            // 
            this.RegionFlowTab.Name = "RegionFlowTab";
            this.RegionFlowTab.Text = "地区";
            // 
            // ShopBusinessTab
            // 
            this.ShopBusinessTab.Name = "ShopBusinessTab";
            this.ShopBusinessTab.Text = "店铺经营";
            // 
            // ItemConversionTab
            // 
            this.ItemConversionTab.Name = "ItemConversionTab";
            this.ItemConversionTab.Text = "宝贝转化";
            // 
            // AllAnalysisTab
            // 
            this.AllAnalysisTab.Name = "AllAnalysisTab";
            this.AllAnalysisTab.Text = "综合分析";
            // 
            // TrafficGrid
            // 
            this.TrafficGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TrafficGrid.Name = "TrafficGrid";
            gridViewTextBoxColumn170.HeaderText = "来源";
            gridViewTextBoxColumn170.UniqueName = "column1";
            gridViewTextBoxColumn170.Width = 140;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn170);
            gridViewTextBoxColumn171.HeaderText = "第1天";
            gridViewTextBoxColumn171.UniqueName = "column2";
            gridViewTextBoxColumn171.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn171);
            gridViewTextBoxColumn172.HeaderText = "变化";
            gridViewTextBoxColumn172.UniqueName = "column3";
            gridViewTextBoxColumn172.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn172);
            gridViewTextBoxColumn173.HeaderText = "第2天";
            gridViewTextBoxColumn173.UniqueName = "column4";
            gridViewTextBoxColumn173.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn173);
            gridViewTextBoxColumn174.HeaderText = "变化";
            gridViewTextBoxColumn174.UniqueName = "column5";
            gridViewTextBoxColumn174.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn174);
            gridViewTextBoxColumn175.HeaderText = "第3天";
            gridViewTextBoxColumn175.UniqueName = "column6";
            gridViewTextBoxColumn175.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn175);
            gridViewTextBoxColumn176.HeaderText = "变化";
            gridViewTextBoxColumn176.UniqueName = "column7";
            gridViewTextBoxColumn176.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn176);
            gridViewTextBoxColumn177.HeaderText = "第4天";
            gridViewTextBoxColumn177.UniqueName = "column8";
            gridViewTextBoxColumn177.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn177);
            gridViewTextBoxColumn178.HeaderText = "变化";
            gridViewTextBoxColumn178.UniqueName = "column9";
            gridViewTextBoxColumn178.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn178);
            gridViewTextBoxColumn179.HeaderText = "第5天";
            gridViewTextBoxColumn179.UniqueName = "column10";
            gridViewTextBoxColumn179.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn179);
            gridViewTextBoxColumn180.HeaderText = "变化";
            gridViewTextBoxColumn180.UniqueName = "column11";
            gridViewTextBoxColumn180.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn180);
            gridViewTextBoxColumn181.HeaderText = "第6天";
            gridViewTextBoxColumn181.UniqueName = "column12";
            gridViewTextBoxColumn181.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn181);
            gridViewTextBoxColumn182.HeaderText = "变化";
            gridViewTextBoxColumn182.UniqueName = "column13";
            gridViewTextBoxColumn182.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn182);
            gridViewTextBoxColumn183.HeaderText = "第7天";
            gridViewTextBoxColumn183.UniqueName = "column14";
            gridViewTextBoxColumn183.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn183);
            gridViewTextBoxColumn184.HeaderText = "变化";
            gridViewTextBoxColumn184.UniqueName = "column15";
            gridViewTextBoxColumn184.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn184);
            gridViewTextBoxColumn185.HeaderText = "第8天";
            gridViewTextBoxColumn185.UniqueName = "column16";
            gridViewTextBoxColumn185.Width = 60;
            this.TrafficGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn185);
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(800, 220);
            this.webBrowser2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.OnBrowserDocumentCompleted);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 40);
            this.panel3.Controls.Add(this.radBtnDownLL);
            this.panel3.Controls.Add(this.llProgressBar);
            this.panel3.Controls.Add(this.llTopNameLabel);
            this.panel3.Controls.Add(this.label34);
            this.panel3.Controls.Add(this.llTopPvLabel);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.lblFname);
            this.panel3.Controls.Add(this.label36);
            // 
            // radBtnDownLL
            // 
            this.radBtnDownLL.Location = new System.Drawing.Point(8, 8);
            this.radBtnDownLL.Name = "radBtnDownLL";
            this.radBtnDownLL.Size = new System.Drawing.Size(110, 26);
            this.radBtnDownLL.Text = "下载分析数据";
            this.radBtnDownLL.Click += new System.EventHandler(this.radBtnDownLL_Click);
            // 
            // llProgressBar
            // 
            this.llProgressBar.Location = new System.Drawing.Point(126, 8);
            this.llProgressBar.Name = "llProgressBar";
            this.llProgressBar.Size = new System.Drawing.Size(200, 20);
            this.llProgressBar.Maximum = 100;
            // 
            // llTopNameLabel
            // 
            this.llTopNameLabel.Location = new System.Drawing.Point(334, 13);
            this.llTopNameLabel.AutoSize = true;
            this.llTopNameLabel.Name = "llTopNameLabel";
            this.llTopNameLabel.Text = "";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(374, 13);
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            this.label34.Text = "";
            // 
            // llTopPvLabel
            // 
            this.llTopPvLabel.Location = new System.Drawing.Point(414, 13);
            this.llTopPvLabel.AutoSize = true;
            this.llTopPvLabel.Name = "llTopPvLabel";
            this.llTopPvLabel.Text = "";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(454, 13);
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            this.label33.Text = "";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(494, 13);
            this.label35.AutoSize = true;
            this.label35.Name = "label35";
            this.label35.Text = "";
            // 
            // lblFname
            // 
            this.lblFname.Location = new System.Drawing.Point(534, 13);
            this.lblFname.AutoSize = true;
            this.lblFname.Name = "lblFname";
            this.lblFname.Text = "";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(574, 13);
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.Text = "";
            // 
            // AdGrid
            // 
            this.AdGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdGrid.Name = "AdGrid";
            gridViewTextBoxColumn186.HeaderText = "来源";
            gridViewTextBoxColumn186.UniqueName = "column1";
            gridViewTextBoxColumn186.Width = 140;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn186);
            gridViewTextBoxColumn187.HeaderText = "第1天";
            gridViewTextBoxColumn187.UniqueName = "column2";
            gridViewTextBoxColumn187.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn187);
            gridViewTextBoxColumn188.HeaderText = "变化";
            gridViewTextBoxColumn188.UniqueName = "column3";
            gridViewTextBoxColumn188.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn188);
            gridViewTextBoxColumn189.HeaderText = "第2天";
            gridViewTextBoxColumn189.UniqueName = "column4";
            gridViewTextBoxColumn189.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn189);
            gridViewTextBoxColumn190.HeaderText = "变化";
            gridViewTextBoxColumn190.UniqueName = "column5";
            gridViewTextBoxColumn190.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn190);
            gridViewTextBoxColumn191.HeaderText = "第3天";
            gridViewTextBoxColumn191.UniqueName = "column6";
            gridViewTextBoxColumn191.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn191);
            gridViewTextBoxColumn192.HeaderText = "变化";
            gridViewTextBoxColumn192.UniqueName = "column7";
            gridViewTextBoxColumn192.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn192);
            gridViewTextBoxColumn193.HeaderText = "第4天";
            gridViewTextBoxColumn193.UniqueName = "column8";
            gridViewTextBoxColumn193.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn193);
            gridViewTextBoxColumn194.HeaderText = "变化";
            gridViewTextBoxColumn194.UniqueName = "column9";
            gridViewTextBoxColumn194.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn194);
            gridViewTextBoxColumn195.HeaderText = "第5天";
            gridViewTextBoxColumn195.UniqueName = "column10";
            gridViewTextBoxColumn195.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn195);
            gridViewTextBoxColumn196.HeaderText = "变化";
            gridViewTextBoxColumn196.UniqueName = "column11";
            gridViewTextBoxColumn196.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn196);
            gridViewTextBoxColumn197.HeaderText = "第6天";
            gridViewTextBoxColumn197.UniqueName = "column12";
            gridViewTextBoxColumn197.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn197);
            gridViewTextBoxColumn198.HeaderText = "变化";
            gridViewTextBoxColumn198.UniqueName = "column13";
            gridViewTextBoxColumn198.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn198);
            gridViewTextBoxColumn199.HeaderText = "第7天";
            gridViewTextBoxColumn199.UniqueName = "column14";
            gridViewTextBoxColumn199.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn199);
            gridViewTextBoxColumn200.HeaderText = "变化";
            gridViewTextBoxColumn200.UniqueName = "column15";
            gridViewTextBoxColumn200.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn200);
            gridViewTextBoxColumn201.HeaderText = "第8天";
            gridViewTextBoxColumn201.UniqueName = "column16";
            gridViewTextBoxColumn201.Width = 60;
            this.AdGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn201);
            // 
            // webBrowser3
            // 
            this.webBrowser3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser3.Name = "webBrowser3";
            this.webBrowser3.Size = new System.Drawing.Size(800, 220);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(800, 40);
            this.panel4.Controls.Add(this.radBtnDownGG);
            this.panel4.Controls.Add(this.rpbGG);
            this.panel4.Controls.Add(this.ggTopNameLabel);
            this.panel4.Controls.Add(this.label37);
            this.panel4.Controls.Add(this.ggTopTempLabel);
            this.panel4.Controls.Add(this.label38);
            // 
            // radBtnDownGG
            // 
            this.radBtnDownGG.Location = new System.Drawing.Point(8, 8);
            this.radBtnDownGG.Name = "radBtnDownGG";
            this.radBtnDownGG.Size = new System.Drawing.Size(110, 26);
            this.radBtnDownGG.Text = "下载分析数据";
            this.radBtnDownGG.Click += new System.EventHandler(this.radBtnDownGG_Click);
            // 
            // rpbGG
            // 
            this.rpbGG.Location = new System.Drawing.Point(126, 8);
            this.rpbGG.Name = "rpbGG";
            this.rpbGG.Size = new System.Drawing.Size(200, 20);
            this.rpbGG.Maximum = 800;
            // 
            // ggTopNameLabel
            // 
            this.ggTopNameLabel.Location = new System.Drawing.Point(334, 13);
            this.ggTopNameLabel.AutoSize = true;
            this.ggTopNameLabel.Name = "ggTopNameLabel";
            this.ggTopNameLabel.Text = "";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(374, 13);
            this.label37.AutoSize = true;
            this.label37.Name = "label37";
            this.label37.Text = "";
            // 
            // ggTopTempLabel
            // 
            this.ggTopTempLabel.Location = new System.Drawing.Point(414, 13);
            this.ggTopTempLabel.AutoSize = true;
            this.ggTopTempLabel.Name = "ggTopTempLabel";
            this.ggTopTempLabel.Text = "";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(454, 13);
            this.label38.AutoSize = true;
            this.label38.Name = "label38";
            this.label38.Text = "";
            // 
            // ReportGrid
            // 
            this.ReportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportGrid.Name = "ReportGrid";
            gridViewTextBoxColumn202.HeaderText = "宝贝";
            gridViewTextBoxColumn202.UniqueName = "column1";
            gridViewTextBoxColumn202.Width = 200;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn202);
            gridViewTextBoxColumn203.HeaderText = "第1天";
            gridViewTextBoxColumn203.UniqueName = "column2";
            gridViewTextBoxColumn203.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn203);
            gridViewTextBoxColumn204.HeaderText = "变化";
            gridViewTextBoxColumn204.UniqueName = "column3";
            gridViewTextBoxColumn204.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn204);
            gridViewTextBoxColumn205.HeaderText = "第2天";
            gridViewTextBoxColumn205.UniqueName = "column4";
            gridViewTextBoxColumn205.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn205);
            gridViewTextBoxColumn206.HeaderText = "变化";
            gridViewTextBoxColumn206.UniqueName = "column5";
            gridViewTextBoxColumn206.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn206);
            gridViewTextBoxColumn207.HeaderText = "第3天";
            gridViewTextBoxColumn207.UniqueName = "column6";
            gridViewTextBoxColumn207.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn207);
            gridViewTextBoxColumn208.HeaderText = "变化";
            gridViewTextBoxColumn208.UniqueName = "column7";
            gridViewTextBoxColumn208.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn208);
            gridViewTextBoxColumn209.HeaderText = "第4天";
            gridViewTextBoxColumn209.UniqueName = "column8";
            gridViewTextBoxColumn209.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn209);
            gridViewTextBoxColumn210.HeaderText = "变化";
            gridViewTextBoxColumn210.UniqueName = "column9";
            gridViewTextBoxColumn210.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn210);
            gridViewTextBoxColumn211.HeaderText = "第5天";
            gridViewTextBoxColumn211.UniqueName = "column10";
            gridViewTextBoxColumn211.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn211);
            gridViewTextBoxColumn212.HeaderText = "变化";
            gridViewTextBoxColumn212.UniqueName = "column11";
            gridViewTextBoxColumn212.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn212);
            gridViewTextBoxColumn213.HeaderText = "第6天";
            gridViewTextBoxColumn213.UniqueName = "column12";
            gridViewTextBoxColumn213.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn213);
            gridViewTextBoxColumn214.HeaderText = "变化";
            gridViewTextBoxColumn214.UniqueName = "column13";
            gridViewTextBoxColumn214.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn214);
            gridViewTextBoxColumn215.HeaderText = "第7天";
            gridViewTextBoxColumn215.UniqueName = "column14";
            gridViewTextBoxColumn215.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn215);
            gridViewTextBoxColumn216.HeaderText = "变化";
            gridViewTextBoxColumn216.UniqueName = "column15";
            gridViewTextBoxColumn216.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn216);
            gridViewTextBoxColumn217.HeaderText = "第8天";
            gridViewTextBoxColumn217.UniqueName = "column16";
            gridViewTextBoxColumn217.Width = 60;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn217);
            gridViewTextBoxColumn218.HeaderText = "宝贝ID";
            gridViewTextBoxColumn218.IsVisible = false;
            gridViewTextBoxColumn218.UniqueName = "column17";
            gridViewTextBoxColumn218.Width = 80;
            this.ReportGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn218);
            this.ReportGrid.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.raddgvBB_CellDoubleClick);
            // 
            // webBrowser4
            // 
            this.webBrowser4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser4.Name = "webBrowser4";
            this.webBrowser4.Size = new System.Drawing.Size(800, 220);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(800, 40);
            this.panel5.Controls.Add(this.radBtnBB);
            this.panel5.Controls.Add(this.rpbBB);
            this.panel5.Controls.Add(this.bbTopNameLabel);
            this.panel5.Controls.Add(this.label39);
            this.panel5.Controls.Add(this.lblBBf);
            this.panel5.Controls.Add(this.label40);
            // 
            // radBtnBB
            // 
            this.radBtnBB.Location = new System.Drawing.Point(8, 8);
            this.radBtnBB.Name = "radBtnBB";
            this.radBtnBB.Size = new System.Drawing.Size(110, 26);
            this.radBtnBB.Text = "下载分析数据";
            this.radBtnBB.Click += new System.EventHandler(this.radBtnBB_Click);
            // 
            // rpbBB
            // 
            this.rpbBB.Location = new System.Drawing.Point(126, 8);
            this.rpbBB.Name = "rpbBB";
            this.rpbBB.Size = new System.Drawing.Size(200, 20);
            this.rpbBB.Maximum = 800;
            // 
            // bbTopNameLabel
            // 
            this.bbTopNameLabel.Location = new System.Drawing.Point(334, 13);
            this.bbTopNameLabel.AutoSize = true;
            this.bbTopNameLabel.Name = "bbTopNameLabel";
            this.bbTopNameLabel.Text = "";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(374, 13);
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.Text = "";
            // 
            // lblBBf
            // 
            this.lblBBf.Location = new System.Drawing.Point(414, 13);
            this.lblBBf.AutoSize = true;
            this.lblBBf.Name = "lblBBf";
            this.lblBBf.Text = "";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(454, 13);
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            this.label40.Text = "";
            // 
            // webBrowser5
            // 
            this.webBrowser5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser5.Name = "webBrowser5";
            // 
            // webBrowser6
            // 
            this.webBrowser6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser6.Name = "webBrowser6";
            // 
            // webBrowser7
            // 
            this.webBrowser7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser7.Name = "webBrowser7";
            // 
            // TmallResultGrid
            // 
            this.TmallResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TmallResultGrid.Name = "TmallResultGrid";
            gridViewTextBoxColumn219.HeaderText = "序号";
            gridViewTextBoxColumn219.UniqueName = "column1";
            gridViewTextBoxColumn219.Width = 50;
            this.TmallResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn219);
            gridViewImageColumn220.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn220.HeaderText = "图片";
            gridViewImageColumn220.UniqueName = "column2";
            gridViewImageColumn220.Width = 100;
            this.TmallResultGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn220);
            gridViewTextBoxColumn221.HeaderText = "宝贝标题";
            gridViewTextBoxColumn221.UniqueName = "column3";
            gridViewTextBoxColumn221.Width = 260;
            this.TmallResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn221);
            gridViewTextBoxColumn222.HeaderText = "排名";
            gridViewTextBoxColumn222.UniqueName = "column4";
            gridViewTextBoxColumn222.Width = 220;
            this.TmallResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn222);
            gridViewTextBoxColumn223.HeaderText = "宝贝ID";
            gridViewTextBoxColumn223.UniqueName = "column5";
            gridViewTextBoxColumn223.Width = 100;
            this.TmallResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn223);
            gridViewTextBoxColumn224.HeaderText = "历史";
            gridViewTextBoxColumn224.IsVisible = false;
            gridViewTextBoxColumn224.UniqueName = "column6";
            gridViewTextBoxColumn224.Width = 100;
            this.TmallResultGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn224);
            gridViewCommandColumn225.HeaderText = "走势";
            gridViewCommandColumn225.DefaultText = "查看走势";
            gridViewCommandColumn225.UseDefaultText = true;
            gridViewCommandColumn225.UniqueName = "column7";
            gridViewCommandColumn225.Width = 80;
            this.TmallResultGrid.MasterGridViewTemplate.Columns.Add(gridViewCommandColumn225);
            this.TmallResultGrid.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.dgv_T_CBB_CommandCellClick);
            // 
            // TmallKeywordGrid
            // 
            this.TmallKeywordGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.TmallKeywordGrid.Name = "TmallKeywordGrid";
            this.TmallKeywordGrid.Size = new System.Drawing.Size(300, 400);
            gridViewTextBoxColumn226.HeaderText = "序号";
            gridViewTextBoxColumn226.UniqueName = "column1";
            gridViewTextBoxColumn226.Width = 50;
            this.TmallKeywordGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn226);
            gridViewTextBoxColumn227.HeaderText = "关键词";
            gridViewTextBoxColumn227.UniqueName = "column2";
            gridViewTextBoxColumn227.Width = 160;
            this.TmallKeywordGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn227);
            gridViewCheckBoxColumn228.DataType = typeof(bool);
            gridViewCheckBoxColumn228.HeaderText = "选择";
            gridViewCheckBoxColumn228.UniqueName = "column3";
            gridViewCheckBoxColumn228.Width = 50;
            this.TmallKeywordGrid.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn228);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 34);
            this.panel2.Controls.Add(this.label64);
            this.panel2.Controls.Add(this.lbl_Tmall_ed);
            this.panel2.Controls.Add(this.label66);
            this.panel2.Controls.Add(this.lbl_Tmall_times);
            this.panel2.Controls.Add(this.lbl_Tmall_ing);
            this.panel2.Visible = false;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(8, 13);
            this.label64.AutoSize = true;
            this.label64.Name = "label64";
            this.label64.Text = "已查询";
            // 
            // lbl_Tmall_ed
            // 
            this.lbl_Tmall_ed.Location = new System.Drawing.Point(57, 13);
            this.lbl_Tmall_ed.AutoSize = true;
            this.lbl_Tmall_ed.Name = "lbl_Tmall_ed";
            this.lbl_Tmall_ed.Text = "0";
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(97, 13);
            this.label66.AutoSize = true;
            this.label66.Name = "label66";
            this.label66.Text = "次，下次查询";
            // 
            // lbl_Tmall_times
            // 
            this.lbl_Tmall_times.Location = new System.Drawing.Point(185, 13);
            this.lbl_Tmall_times.AutoSize = true;
            this.lbl_Tmall_times.Name = "lbl_Tmall_times";
            this.lbl_Tmall_times.Text = "";
            // 
            // lbl_Tmall_ing
            // 
            this.lbl_Tmall_ing.Location = new System.Drawing.Point(225, 13);
            this.lbl_Tmall_ing.AutoSize = true;
            this.lbl_Tmall_ing.Name = "lbl_Tmall_ing";
            this.lbl_Tmall_ing.Text = "";
            // 
            // pnlTmall
            // 
            this.pnlTmall.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTmall.Name = "pnlTmall";
            this.pnlTmall.Size = new System.Drawing.Size(800, 40);
            this.pnlTmall.Controls.Add(this.DownloadButton);
            this.pnlTmall.Controls.Add(this.label60);
            this.pnlTmall.Controls.Add(this.textBox1);
            this.pnlTmall.Controls.Add(this.rBTmallZ);
            this.pnlTmall.Controls.Add(this.label67);
            this.pnlTmall.Controls.Add(this.rcmb_Tmall);
            this.pnlTmall.Controls.Add(this.rBtn_Tmall_Start);
            this.pnlTmall.Controls.Add(this.TmallButton);
            this.pnlTmall.Controls.Add(this.rBtn_Tmall_Exp);
            this.pnlTmall.Controls.Add(this.lbl_Tmall_State);
            // 
            // DownloadButton
            // 
            this.DownloadButton.Location = new System.Drawing.Point(8, 8);
            this.DownloadButton.Name = "DownloadButton";
            this.DownloadButton.Size = new System.Drawing.Size(130, 26);
            this.DownloadButton.Text = "下载天猫搜索数据";
            this.DownloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(146, 13);
            this.label60.AutoSize = true;
            this.label60.Name = "label60";
            this.label60.Text = "页数";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(186, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(40, 21);
            this.textBox1.Text = "5";
            // 
            // rBTmallZ
            // 
            this.rBTmallZ.Location = new System.Drawing.Point(234, 8);
            this.rBTmallZ.Name = "rBTmallZ";
            this.rBTmallZ.Size = new System.Drawing.Size(120, 26);
            this.rBTmallZ.Text = "追踪选中关键词";
            this.rBTmallZ.Click += new System.EventHandler(this.rBTmallZ_Click);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(362, 13);
            this.label67.AutoSize = true;
            this.label67.Name = "label67";
            this.label67.Text = "间隔";
            // 
            // rcmb_Tmall
            // 
            this.rcmb_Tmall.Location = new System.Drawing.Point(402, 8);
            this.rcmb_Tmall.Name = "rcmb_Tmall";
            this.rcmb_Tmall.Size = new System.Drawing.Size(90, 22);
            this.rcmb_Tmall.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.rcmb_Tmall.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("15分钟", "0"), new Telerik.WinControls.UI.RadComboBoxItem("20分钟", "1"), new Telerik.WinControls.UI.RadComboBoxItem("25分钟", "2"), new Telerik.WinControls.UI.RadComboBoxItem("30分钟", "3"), new Telerik.WinControls.UI.RadComboBoxItem("35分钟", "4"), new Telerik.WinControls.UI.RadComboBoxItem("40分钟", "5") });
            // 
            // rBtn_Tmall_Start
            // 
            this.rBtn_Tmall_Start.Location = new System.Drawing.Point(500, 8);
            this.rBtn_Tmall_Start.Name = "rBtn_Tmall_Start";
            this.rBtn_Tmall_Start.Size = new System.Drawing.Size(110, 26);
            this.rBtn_Tmall_Start.Text = "定时追踪";
            this.rBtn_Tmall_Start.Click += new System.EventHandler(this.rBtn_Tmall_Start_Click);
            // 
            // TmallButton
            // 
            this.TmallButton.Location = new System.Drawing.Point(618, 8);
            this.TmallButton.Name = "TmallButton";
            this.TmallButton.Size = new System.Drawing.Size(110, 26);
            this.TmallButton.Text = "结束";
            this.TmallButton.Click += new System.EventHandler(this.TmallButton_Click);
            // 
            // rBtn_Tmall_Exp
            // 
            this.rBtn_Tmall_Exp.Location = new System.Drawing.Point(736, 8);
            this.rBtn_Tmall_Exp.Name = "rBtn_Tmall_Exp";
            this.rBtn_Tmall_Exp.Size = new System.Drawing.Size(110, 26);
            this.rBtn_Tmall_Exp.Text = "导出数据";
            this.rBtn_Tmall_Exp.Click += new System.EventHandler(this.rBtn_Tmall_Exp_Click);
            // 
            // lbl_Tmall_State
            // 
            this.lbl_Tmall_State.Location = new System.Drawing.Point(854, 13);
            this.lbl_Tmall_State.AutoSize = true;
            this.lbl_Tmall_State.Name = "lbl_Tmall_State";
            this.lbl_Tmall_State.Text = "";
            // 
            // TmGrid
            // 
            this.TmGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TmGrid.Name = "TmGrid";
            gridViewTextBoxColumn229.HeaderText = "序号";
            gridViewTextBoxColumn229.UniqueName = "column1";
            gridViewTextBoxColumn229.Width = 50;
            this.TmGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn229);
            gridViewImageColumn230.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn230.HeaderText = "图片";
            gridViewImageColumn230.UniqueName = "column2";
            gridViewImageColumn230.Width = 150;
            this.TmGrid.MasterGridViewTemplate.Columns.Add(gridViewImageColumn230);
            gridViewTextBoxColumn231.HeaderText = "宝贝标题";
            gridViewTextBoxColumn231.UniqueName = "column3";
            gridViewTextBoxColumn231.Width = 300;
            this.TmGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn231);
            gridViewTextBoxColumn232.HeaderText = "排名";
            gridViewTextBoxColumn232.UniqueName = "column4";
            gridViewTextBoxColumn232.Width = 200;
            this.TmGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn232);
            gridViewTextBoxColumn233.HeaderText = "宝贝ID";
            gridViewTextBoxColumn233.UniqueName = "column5";
            gridViewTextBoxColumn233.Width = 100;
            this.TmGrid.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn233);
            // 
            // pnlTm
            // 
            this.pnlTm.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTm.Name = "pnlTm";
            this.pnlTm.Size = new System.Drawing.Size(800, 40);
            this.pnlTm.Controls.Add(this.label62);
            this.pnlTm.Controls.Add(this.radTextBox1);
            this.pnlTm.Controls.Add(this.label65);
            this.pnlTm.Controls.Add(this.radTextBox2);
            this.pnlTm.Controls.Add(this.radComboBox3);
            this.pnlTm.Controls.Add(this.label70);
            this.pnlTm.Controls.Add(this.radTextBox3);
            this.pnlTm.Controls.Add(this.TmQueryButton);
            this.pnlTm.Controls.Add(this.lblTM);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 13);
            this.label62.AutoSize = true;
            this.label62.Name = "label62";
            this.label62.Text = "关键词";
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(57, 8);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(150, 22);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(215, 13);
            this.label65.AutoSize = true;
            this.label65.Name = "label65";
            this.label65.Text = "宝贝ID";
            // 
            // radTextBox2
            // 
            this.radTextBox2.Location = new System.Drawing.Point(277, 8);
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.Size = new System.Drawing.Size(120, 22);
            this.radTextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextBox2_KeyPress);
            // 
            // radComboBox3
            // 
            this.radComboBox3.Location = new System.Drawing.Point(405, 8);
            this.radComboBox3.Name = "radComboBox3";
            this.radComboBox3.Size = new System.Drawing.Size(80, 22);
            this.radComboBox3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox3.Items.AddRange(new Telerik.WinControls.RadItem[] { new Telerik.WinControls.UI.RadComboBoxItem("综合", "0"), new Telerik.WinControls.UI.RadComboBoxItem("人气", "1"), new Telerik.WinControls.UI.RadComboBoxItem("销量", "2") });
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(493, 13);
            this.label70.AutoSize = true;
            this.label70.Name = "label70";
            this.label70.Text = "深度";
            // 
            // radTextBox3
            // 
            this.radTextBox3.Location = new System.Drawing.Point(533, 8);
            this.radTextBox3.Name = "radTextBox3";
            this.radTextBox3.Size = new System.Drawing.Size(40, 22);
            this.radTextBox3.Text = "10";
            this.radTextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextBox3_KeyPress);
            // 
            // TmQueryButton
            // 
            this.TmQueryButton.Location = new System.Drawing.Point(581, 8);
            this.TmQueryButton.Name = "TmQueryButton";
            this.TmQueryButton.Size = new System.Drawing.Size(110, 26);
            this.TmQueryButton.Text = "开始查询";
            this.TmQueryButton.Click += new System.EventHandler(this.TmQueryButton_Click);
            // 
            // lblTM
            // 
            this.lblTM.Location = new System.Drawing.Point(699, 13);
            this.lblTM.AutoSize = true;
            this.lblTM.Name = "lblTM";
            this.lblTM.Text = "";
            // 
            // uc_map1
            // 
            this.uc_map1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // MorenSearchTimer
            // 
            this.MorenSearchTimer.Interval = 1000;
            this.MorenSearchTimer.Tick += new System.EventHandler(this.MorenSearchTimer_Tick);
            // 
            // RenqiSearchTimer
            // 
            this.RenqiSearchTimer.Interval = 1000;
            this.RenqiSearchTimer.Tick += new System.EventHandler(this.RenqiSearchTimer_Tick);
            // 
            // TianmaoSearchTimer
            // 
            this.TianmaoSearchTimer.Interval = 1000;
            this.TianmaoSearchTimer.Tick += new System.EventHandler(this.TianmaoSearchTimer_Tick);
            // 
            // LeimuSearchTimer
            // 
            this.LeimuSearchTimer.Interval = 1000;
            this.LeimuSearchTimer.Tick += new System.EventHandler(this.LeimuSearchTimer_Tick);
            // 
            // TrackTimer
            // 
            this.TrackTimer.Interval = 900000;
            this.TrackTimer.Tick += new System.EventHandler(this.TrackTimer_Tick);
            // 
            // TickTimer
            // 
            this.TickTimer.Interval = 1000;
            this.TickTimer.Tick += new System.EventHandler(this.TickTimer_Tick);
            // 
            // searchTimer
            // 
            this.searchTimer.Interval = 900000;
            this.searchTimer.Tick += new System.EventHandler(this.searchTimer_Tick);
            // 
            // countdownTimer
            // 
            this.countdownTimer.Interval = 1000;
            this.countdownTimer.Tick += new System.EventHandler(this.countdownTimer_Tick);
            // 
            // intervalTimer
            // 
            this.intervalTimer.Interval = 1000;
            this.intervalTimer.Tick += new System.EventHandler(this.intervalTimer_Tick);
            // 
            // syncTimer
            // 
            this.syncTimer.Interval = 1000;
            this.syncTimer.Tick += new System.EventHandler(this.syncTimer_Tick);
            // 
            // ExportDialog
            // 
            this.ExportDialog.Filter = "CSV文件|*.csv";
            // 
            // commonFilterControl
            // 
            this.commonFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // mfFilterControl
            // 
            this.mfFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // emptyWordControl
            // 
            this.emptyWordControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // reportDownloadControl
            // 
            this.reportDownloadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportDownloadControl.CreateAction += this.SyncBaobeiCategory;
            this.reportDownloadControl.UpdateBBTitleAction += this.OnTitleUpdateRequested;
            // 
            // RadForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.radtab);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "RadForm1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "淘宝SEO";
            this.Load += new System.EventHandler(this.RadForm1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RadForm1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private FilterWord.BabyWordEditor babyWordEditor1;
        private FilterWord.BabyWordEditor babyWordEditor2;
        private FilterWord.BabyWordEditor babyWordEditor3;
        private FilterWord.BabyWordEditor babyWordEditor4;
        private FilterWord.BabyWordEditor babyWordEditor5;
        private System.Windows.Forms.Panel pnlSync;
        private System.Windows.Forms.Panel pnlRowLimit;
        private System.Windows.Forms.Panel pnlWarn;
        private System.Windows.Forms.SplitContainer splitOptimize;
        private System.Windows.Forms.Panel pnlDetail;
        private System.Windows.Forms.TableLayoutPanel tlpMonitors;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Panel pnlDoubleBottom;
        private System.Windows.Forms.Panel pnlDouble;
        private System.Windows.Forms.Panel pnlTitles;
        private TaobaoSEO.AccurDlist.acturDlistTime acturDlistTime1;
        private System.Windows.Forms.Panel pnlSeedRight;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlWays;
        private System.Windows.Forms.Panel pnlGjc;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Panel pnlLz;
        private System.Windows.Forms.Panel pnlTrack;
        private System.Windows.Forms.Panel pnlTmall;
        private System.Windows.Forms.Panel pnlTm;
        private TaobaoSEO.uc.uc_map uc_map1;
    }
}
